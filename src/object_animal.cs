/*
 * Each animal adds itself to animal_max at start. Touching a PlayerAula collider claims the
 * animal, and once that contact ends it follows the player and picks an animator type from its
 * heading. When the hall or warp flag is set, claimed animals snap onto the player. OnDestroy
 * resets the static counts.
 */
using UnityEngine;

public class object_animal : MonoBehaviour {

	//動物の総数カウント用
	public static int animal_max = 0;
	//現在連れている動物の数
	public static int animal_current = 0;

	//動物との衝突フラグ
	bool is_get;

	//動物が追従する座標
	Vector3 target;

	//動かすフラグ
	bool is_move;

	//オブジェクトのアニメーター
	Animator animator;
	int id;

	//動物を連れているか
	public static bool is_all_get = false;

	// Use this for initialization
	void Start () {
		//総数を１加算
		animal_max ++;

		//フラグを殺す。
		is_get = false;

		is_move = false;


		//アニメーターのセット
		animator = GetComponent<Animator>();
		
		// The hash of the type parameter is computed once, so the SetInteger calls avoid looking
		// up the string.
		id = Animator.StringToHash("type");
	}
	
	// 毎フレーム呼ばれる
	void Update () {

		//当たり判定取得の無効化なら
		if(!is_get)
		{
			// Every unclaimed animal sets the shared is_all_get to false on each frame, so the
			// flag stays true only while no animal is unclaimed.
			is_all_get = false;
		}else{

			//動かすなら
			if(is_move)
			{
				//進行方向格納する(移動したい座標から今の座標を引いてる)
				Vector3 direction = target - transform.position;
				//移動
				transform.position += direction*0.1f;
				
				//追従座標を更新する
				target = GameObject.FindObjectOfType<Player>().transform.position;
				
				//現在の進行方向から角度を出す
				float angle = 180/Mathf.PI * Mathf.Atan2(direction.y, direction.x);
				
				//角度からアニメーションを決める
				if(-70 < angle && angle < 70)
				{
					// The angle from Atan2 is in degrees, from -180 to 180, with 0 meaning right.
					// For example, direction (0,1) gives 90, which sets type 1. Exactly 70 or 110
					// and the -110 to -70 band (moving down) fall through to type 0.
					animator.SetInteger(id, 2);
				}
				else if(110 < angle || angle < -110)
				{
					animator.SetInteger(id, 3);
				}
				else if(70 < angle && angle < 110)
				{
					animator.SetInteger(id, 1);
				}
				else
				{
					animator.SetInteger(id, 0);
				}
			}
		}	
		
		//ホール訪れたら
		if(floor_hall.is_hall && is_get)
		{
			// This runs on every frame that the static hall flag is set, not only once.
			transform.position = GameObject.FindObjectOfType<Player>().transform.position;
		}

		//テレポしたら
		if(floor_warp.is_warp && is_get)
		{
			transform.position = GameObject.FindObjectOfType<Player>().transform.position;
		}
	}
	
	//シーン切り替え時呼ばれる
	void OnDestroy() {
		//総数を初期化
		animal_max = 0;
		//個数を初期化
		animal_current = 0;
	}


	//Player側から呼ばれる
	void OnCollisionEnter2D(Collision2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "PlayerAula")
		{
			//取得フラグが無効ならば
			if(!is_get)
			{
				FindObjectOfType<char_icon_manager>().SetState(char_icon_manager.STATE.HEART , true);
				// The is_get guard keeps repeat contacts from counting the same animal twice.
				animal_current ++;
			}
			//追従する座標をセットする
			target =  c.gameObject.transform.position;

			is_get = true;

			is_all_get = true;
	
		}
	}

	//Player側から呼ばれる
	void OnCollisionExit2D(Collision2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "PlayerAula")
		{
			// Following starts only after the first contact ends; before that, a claimed animal
			// stays where it is.
			is_move = true;
		}
	}

	//動物の制御状態を確認する用
	public bool get(){
		return is_get;
	}

	//移動方向を設定する用
	public void SetDirection(int num)
	{
		animator.SetInteger(id, num);
	}
}
