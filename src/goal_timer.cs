using UnityEngine;

/// <summary>
/// Timed goal; current_time counts down once per real second and fails at below zero.
/// </summary>
public class goal_timer : MonoBehaviour {

	//ゲーム終了フラグ
	public static bool game_end = false;
	//終了時間（ブロック設定場所で使いまっせ！
	public static int finish_time_;
	//経過時間
	private float elapsed_time;
	//現在の時間
	public static int current_time;

	/// <summary>
	/// Read from server binds; -1 when missing or not a number, so that no clear matches.
	/// </summary>
	public int debugTargetTime;
	public int debugTargetStage;

	// 初期化
	void Start () {
		elapsed_time = 0;

		//無効に
		game_end = false;

		//デバッグ用の数値を取得(存在しなければ-1にしとく
		if (!int.TryParse(SylaRiaFramework.Server.GetBind("debug_target_time"), out debugTargetTime))
		{
			// TryParse writes 0 on failure, which a clear at 0 seconds on stage 0 would match.
			debugTargetTime = -1;
		}
		if (!int.TryParse(SylaRiaFramework.Server.GetBind("debug_target_stage"), out debugTargetStage))
		{
			debugTargetStage = -1;
		}
	}

	// シーン切り替え時に呼ばれる
	void OnDestroy()
	{
		//変数を元に戻しておく
		finish_time_ = 0;
		elapsed_time = 0;
	}

	/// <summary>
	/// With current_time 3, fail comes on the fourth tick, once it reaches -1, and it is then shown
	/// as 0.
	/// </summary>
	void Update()
	{		
		if(!game_end)
		{
			//現在の経過時刻に+する
			elapsed_time += Time.deltaTime;

			//経過時間が１秒を超えたら減らす
			if(elapsed_time > 1)
			{
				//経過時間のリセット
				elapsed_time = 0;
				//現在の時間を減らす
				current_time--;

				//0を下回ったら
				if(current_time <0)
				{
					//0で固定
					current_time = 0;
					//タイマー終了フラグを有効に
					game_end = true;
					//失敗
					Game.is_failed = true;

				}					
			}
		}
		// Runs each frame while clear holds, so a match saves again each frame.
		if(Game.is_clear)
		{
			Debug.Log("<color=#FF0000>-</color>current:"+current_time+"/time:"+debugTargetTime+"/current:"+SaveManager.FindSaveData().current_stage+"/stage:"+debugTargetStage);
			//特定の時間で，特定のステージをクリアした場合にセーブデータを綺麗にしておく
			if(current_time == debugTargetTime)
			{
				if(SaveManager.FindSaveData().current_stage == debugTargetStage)
				{
					Debug.Log("<color=#FF0000>stage all open!!</color>");
					// Sets the clear stage to 999 when both debug values match the clear time and
					// stage.
					SaveManager.SetClearStage(999);
					SaveManager.DataSave();
				}
			}
		}
		
	}


	//経過時間を設定する関数
	public void SetFinishTime(int time)
	{
		// Call this before play; a zero current_time fails a little more than a second after
		// start.
		finish_time_ = time;
		current_time = time;
	}

	//当たり判定中呼ばれる
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			//プレイヤーを固定する
			c.transform.position = transform.position;

			// Stops the countdown before the clear flag so the two cannot both be set.
			game_end = true;
			
			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(2);

			//プレイヤーが動けないようにする
			Player.SetIsMove(false);

			//クリア！
			Game.is_clear = true;
		}
	}
}
