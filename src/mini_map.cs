using UnityEngine;

/// <summary>
/// Minimap camera, shown by raising its depth from -2 to 0.
/// </summary>
public class mini_map : MonoBehaviour {

	//ステータス遷移中か
	public static bool is_menu;

	//マップ表示中か
	public static bool is_active = false;

	// Use this for initialization
	void Start () {
		
		//フラグ初期化
		is_menu = false;


		//カメラをマップの中心にもってくる
		transform.position = StageLeader.center_pos;

		//マップを可視化したときのだずれ修正用補正値
		transform.position -= new Vector3(0.5f, -0.5f,0);
		
		//横長（もしくは同じ）なら幅に合わせる
		if(transform.position.x >= transform.position.y * -1)
		{
			//x座標に合わせたマップ範囲に変更する
			GetComponent<Camera>().orthographicSize = transform.position.x;
		}
		
		//立てに長いなら
		if(transform.position.y * -1 > transform.position.x)
		{
			//y座標に合わせたマップ範囲に変更する
			GetComponent<Camera>().orthographicSize = -transform.position.y;
		}

		//カメラのデプス設定
		GetComponent<Camera>().depth = -2;
		
	}
	
	// Update is called once per frame
	void Update () {

		//有効な場合
		if(is_active && !is_menu)
		{
			//カメラのデプス設定
			GetComponent<Camera>().depth = 0;
		}
		else
		{	
			//カメラのデプス設定
			GetComponent<Camera>().depth = -2;
		}

	}
}
