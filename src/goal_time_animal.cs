/*
 * A timed animal goal. It lowers goal_timer.current_time by one every 61 frames and fails the game
 * when the value would drop below 0. It becomes visible once every animal has been gathered. If
 * the player enters while object_animal.is_all_get is true, it clears the game and stops the
 * countdown.
 */
using UnityEngine;

public class goal_time_animal : MonoBehaviour {

	/// <summary>
	/// The check is current_frame &gt; 60, so a tick happens on the 61st Update after the last
	/// reset, which is about 1.02 seconds at 60 fps.
	/// </summary>
	private int current_frame;

	// 初期化
	void Start () {
		current_frame= 0;

		goal_timer.game_end = false;
	}
	
	// 毎フレーム呼ばれる
	void Update () {	

		//ゲームエンドフラグが無効な場合
		if(!goal_timer.game_end)
		{	
			//経過フレーム数を１足す
			current_frame++;
			
			//経過フレーム数が60を越えたら（経過時間が１秒を超えたら）リセット実行
			if(current_frame > 60)
			{
				//カレントフレームのリセットをする
				current_frame = 0;
				//経過時間を１減らす
				goal_timer.current_time--;

				//0を下回ったら
				if(goal_timer.current_time <0)
				{
					//0で固定
					goal_timer.current_time = 0;
					//タイマー終了フラグを有効に
					goal_timer.game_end = true;
					//失敗
					Game.is_failed = true;

				}					
			}				
		}

		//数が揃ったら
		if(object_animal.animal_max == object_animal.animal_current)
		{
			//スプライトを表示する
			GetComponent<Renderer>().enabled = true;
		}
	}
	
	//当たり判定中呼ばれる
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player" && object_animal.is_all_get)
		{
			goal_timer.game_end = true;
			
			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(2);

			//プレイヤーを固定する
			c.transform.position = transform.position;

			//プレイヤーが動けないようにする
			Player.SetIsMove(false);

			//クリア！
			Game.is_clear = true;
		}
	}
	//シーン切り替え時呼ばれる
	void OnDestroy() {
		// Only the shared finish time is reset here; current_time keeps its last value.
		goal_timer.finish_time_ = 0;
		current_frame = 0;
	}

	//経過時間を設定する関数
	public void SetFinishTime(int time)
	{
		// Sets both values, so the countdown starts at time. For example, time 30 fails on the
		// 31st tick, because failure needs current_time to go below 0.
		goal_timer.finish_time_ = time;
		goal_timer.current_time = time;
	}
}
