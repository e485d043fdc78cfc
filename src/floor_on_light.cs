/*
 * A lit tile: when the player enters, it saves the mask's current target, sets the target to
 * set_size and shows the BRIGHT icon, then restores the saved target when the player leaves.
 */
using UnityEngine;

public class floor_on_light : MonoBehaviour {

	//明暗させるサイズ
	public Vector3 set_size;
	
	//一時保管用サイズ
	private Vector3 old_size;
	
	//開始時呼ばれる
	void Start () {
		
		Vector3 pos = transform.position;
		
		//z座標を0.08にする
		pos.z = 0.08f;
		transform.localPosition = pos;

	}
	
	//当たり判定用
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			//現在サイズを一時保管
		   	old_size = GameObject.FindObjectOfType<mask>().target_size;

		   	//ブロックの指定サイズを登録
		   	GameObject.FindObjectOfType<mask>().SetAtomization(set_size);

		   	FindObjectOfType<char_icon_manager>().SetState(char_icon_manager.STATE.BRIGHT , true);			
		}

	}
	//当たり判定消滅時用
	void OnTriggerExit2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
		   	// Restores the target through SetAtomization, so the easing speed is chosen again by
		   	// comparing the current scale with the saved size.
		   	GameObject.FindObjectOfType<mask>().SetAtomization(old_size);
		}

	}

}
