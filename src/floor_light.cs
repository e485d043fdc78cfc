/*
 * A dark tile: when the player enters, it sends set_size to the mask as the new target and shows
 * the DARK icon.
 */
using UnityEngine;

public class floor_light : MonoBehaviour {

	//明暗させるサイズ
	public Vector3 set_size;
	
	//フラグ
	private bool is_set;

	//開始時呼ばれる
	void Start () {
		
		Vector3 pos = transform.position;
		
		//z座標を0.08にする
		pos.z = 0.08f;
		transform.localPosition = pos;

		//フラグをオフ（こまめな初期化）
		is_set = false;

	}
	
	//当たり判定用
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player" && !is_set)
		{
			// is_set blocks further entries until OnTriggerExit2D clears it, so the mask target is
			// set only once per visit.
			is_set = true;

		   	GameObject.FindObjectOfType<mask>().SetAtomization(set_size);

			FindObjectOfType<char_icon_manager>().SetState(char_icon_manager.STATE.DARK , true);
		}

	}
	//当たり判定消滅時用
	void OnTriggerExit2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			is_set = false;			
		}
	}
	
}
