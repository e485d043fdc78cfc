using UnityEngine;

/// <summary>
/// Recolours the money light and sets its pass on every render.
/// </summary>
public class LithingMoney : MonoBehaviour {

	//マテリアル用
	private Material money_material;

	// Use this for initialization
	void Start () {

		money_material = GetComponent<Renderer>().material;
		//色を変更
		money_material.color = Color.magenta;

	}
	
	//描画時
	void OnRenderObject () {

		money_material.SetPass(0);
	}
}
