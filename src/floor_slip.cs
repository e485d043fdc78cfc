/*
 * A slippery tile that drives Player's static slip settings. Entering sets is_slip, each overlap
 * step also copies this tile's is_move and slip_value, and leaving clears is_slip and sets is_move
 * back to true.
 */
using UnityEngine;

public class floor_slip : MonoBehaviour {

	public bool is_move;
	
	public float slip_value = 0.9f;


	//開始時呼ばれる
	void Start () {
		
	
		Vector3 pos = transform.position;
		
		//z座標を0.08にする
		pos.z = 0.08f;
		transform.localPosition = pos;
	}

	//当たり判定開始時呼ばれる
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			//プレイヤーの速度をセットする
			Player.is_slip = true;
		}

	}

	//当たり判定中呼ばれる
	void OnTriggerStay2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			//プレイヤーの速度をセットする
			Player.is_slip = true;
			Player.is_move = is_move;
			Player.slip_value = slip_value;
		}

	}
	
	//当たり判定消滅時用
	void OnTriggerExit2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			//速度を元に戻す
			Player.is_slip = false;
			Player.is_move = true;
		}

	}
}
