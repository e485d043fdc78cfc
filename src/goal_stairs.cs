/*
 * A goal that is always open: when the player enters, it snaps the player onto itself, plays sound
 * 2, stops movement and sets Game.is_clear, and game_end keeps the player pinned on every frame
 * after that.
 */
using UnityEngine;

public class goal_stairs : MonoBehaviour {
			
	//終了フラグ
	bool game_end;
	
	// 初期化
	void Start () {

		//ゲーム終了フラグを殺す。
		game_end = false;

	}
	
	// 毎フレーム呼ばれる
	void Update () {
		
		//ゲームエンドフラグが有効な場合
		if(game_end)
		{
			//プレイヤーを固定する
			GameObject.FindObjectOfType<Player>().transform.position = transform.position;
		}
	}

	//当たり判定中呼ばれる
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			game_end = true;

			//プレイヤーを固定する
			c.transform.position = transform.position;

			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(2);

			//プレイヤーが動けないようにする
			Player.SetIsMove(false);

			//クリア！
			Game.is_clear = true;
		}
	}
}
