/*
 * A locked goal. item_key calls UnlockDoor to set the static is_lock. When the player enters while
 * the lock is open, the goal plays sound 2, stops the player, locks again, adds one to the saved
 * stage and loads the 05.result scene.
 */
using UnityEngine;

public class goal_key : MonoBehaviour {

	
	//終了フラグ
	bool game_end;

	//ロック
	private static bool is_lock = false;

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
		if (c.gameObject.tag == "Player" && is_lock)
		{
			game_end = true;

			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(2);


			//プレイヤーが動けないようにする
			Player.SetIsMove(false);

			//ロックを元に戻す
			is_lock = false;
			//セーブデータを更新
			SaveManager.AddCurrentStage(1);

			//リザルトシーンへ
			SceneChanger.ChangeScene("05.result");

			//プレイヤーを固定する
			c.transform.position = transform.position;
		}
	}
		//アイテム（鍵）を所持しているため、ロックを解除する処理
		public static void UnlockDoor()
		{
			// is_lock is static, so an unlock remains in effect until a goal entry clears it; its
			// false initializer applies only when the class is first loaded.
			is_lock = true;
		}
}
