/*
 * A goal that becomes visible once animal_current equals animal_max. If the player enters while
 * object_animal.is_all_get is true, it plays sound 2, stops the player and sets Game.is_clear.
 */
using UnityEngine;

public class goal_animal : MonoBehaviour {
			
	//終了フラグ
	bool game_end;
	
	// 毎フレーム呼ばれる
	void Update () {

		//数が揃ったら
		if(object_animal.animal_max == object_animal.animal_current)
		{
			//スプライトを表示する
			GetComponent<Renderer>().enabled = true;
		}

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
		if (c.gameObject.tag == "Player" && object_animal.is_all_get)
		{
			// With game_end set, Update pins the player to this goal on every frame from now on.
			game_end = true;

			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(2);

			//プレイヤーを固定する
			c.transform.position = transform.position;
			//プレイヤーが動けないようにする
			Player.SetIsMove(false);

			//クリア！
			Game.is_clear = true;
		}
	}
}
