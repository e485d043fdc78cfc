/*
 * A push tile rotated about z by rotation. While a Player-tagged collider overlaps it, move_value_
 * is added to the player's velocity, and entering also shows the SLIP icon.
 */
using UnityEngine;

public class floor_move : MonoBehaviour {

	//回転させる値
	public float rotation;

	//プレイヤーの速度UP値
	public Vector2 move_value_;
	
	//開始時呼ばれる
	void Start () {

		Vector3 pos = transform.position;
		
		//z座標を0.08にする
		pos.z = 0.08f;
		transform.localPosition = pos;

		//オブジェクトの方向を回転させる（z軸のみに操作）
		transform.localEulerAngles = new Vector3(0,0,rotation);
	}

	//当たり判定開始時呼ばれる
	void OnTriggerEnter2D(Collider2D c) {
		

		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
	
			FindObjectOfType<char_icon_manager>().SetState(char_icon_manager.STATE.SLIP , true);

			GameObject.FindObjectOfType<Player>().AddVelocity(move_value_);
		}

	}

	 	//当たり判定中呼ばれる（何回か呼ばれる）
	void OnTriggerStay2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			// OnTriggerStay2D fires on every physics step of the overlap, so the push builds up
			// step by step rather than being applied once.
			GameObject.FindObjectOfType<Player>().AddVelocity(move_value_);
		}

	}

}
