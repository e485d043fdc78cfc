using System.Linq;
using UnityEngine;

/// <summary>
/// Warp tiles form a ring by id: each sends the player to id+1, and the last sends to id 0.
/// </summary>
public class floor_warp : MonoBehaviour {

	//テレポートしたか
	public static bool is_warp;
	//ワープ床の総数
	public static int warp_count = 0;

	//テレポートを知覚した時使う前回IDの一時保存
	private static int before_id;
	//ワープ床管理用ID
	public int id;
	
	//開始時呼ばれる
	void Start () {
		// Ids come from Start order, so the visit order follows the scene's start order.
		Vector3 pos = transform.position;
		
		//z座標を0.08にする
		pos.z = 0.08f;
		transform.localPosition = pos;
		
		//自身のIDを記録し、自身のIDを決定する
		id = warp_count;

		//ワープ床の総数を１プラスする
		warp_count++;
	}
	
	

	//シーン切り替え時呼ばれる
	void OnDestroy() {
		
		//ワープ床の総数を０に
		warp_count = 0;
		//フラグ設定
		is_warp = false;
	}

	//当たり判定開始時呼ばれる
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			FindObjectOfType<char_icon_manager>().SetState(char_icon_manager.STATE.WARP , true);
			//ワープしたか
			if(!is_warp)
			{
				//探すIDを初期化
				int i = 0;

				// Past the last tile ElementAtOrDefault gives null, which ends the search.
				while(true)
				{
					//登録されているワープ床を全て検索する
					floor_warp w = FindObjectsOfType<floor_warp>().ElementAtOrDefault(i);
					
					//ものがなくなったら終了
					if(w == null)
					{
						
						//SEを鳴らす
						GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(3);

						//ワープしたフラグを有効に
						is_warp = true;
						
						// Marking is_warp even with no target stops a retry on every enter.
						break;
					}

					//次のIDのワープ床（自身が最後なら最初の床）が見つかったら
					if(w.id == id +1 || ( id == warp_count -1 && w.id == 0))
					{
						//移動したいポジションに変更
						GameObject.FindObjectOfType<Player>().transform.position = transform.position;
						
						//SEを鳴らす
						GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(3);


						//テレポート情報をセット
						
						//ポジションのZのみ保存
						float z = c.transform.position.z;
						//ポジションを保存
						Vector3 pos = w.transform.position;
						//Zをプレイヤーのものに変更
						pos.z = z;
						
						//プレイヤーをワープさせる
						Player.WarpPos(pos);


						//処理終了
						is_warp = true;
						//前回IDの記録
						before_id = id;
						
						// before_id lets the exit from the arrival tile leave is_warp set, so the
						// player is not sent on again at once.
						break;
					}
					i++;
				}
			}
		
		}

	}

	//当たり判定消滅時用
	void OnTriggerExit2D(Collider2D c) {
		// Only leaving a tile other than the last source clears the lock.
		if (c.gameObject.tag == "Player" && id != before_id)
		{
			is_warp = false;
		}
	}
}
