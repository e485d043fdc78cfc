using UnityEngine;

/// <summary>
/// Light item pickup; any trigger contact counts, with no tag check.
/// </summary>
public class item_light : MonoBehaviour {

		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		//Player側から呼ばれる
		void OnTriggerEnter2D(Collider2D c) {
			//ライトアイテムを取得済みにする
			SaveManager.SetItemLight(1);
			
			//自身を削除する
			Object.Destroy(gameObject);
		}
}
