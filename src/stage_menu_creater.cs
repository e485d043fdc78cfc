using UnityEngine;

/// <summary>
/// Spawns the player prefab at the origin.
/// </summary>
public class stage_menu_creater : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		//プレハブを取得
		GameObject player =  (GameObject)Resources.Load("Prefabs/player/player");
		
		//プレハブを位置情報を渡して生成
		Instantiate(player, new Vector3(0, 0, 0), Quaternion.identity);

	}

	//毎フレーム
	void Update()
	{
	}
}
