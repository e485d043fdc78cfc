/*
 * When the player enters, it plays sound 1, shows the MONEY icon, adds a random amount to
 * Player.get_money and to the save, then destroys itself. The int Random.Range excludes its upper
 * bound, so min 5 and max 9 give 5 to 9.
 */
using UnityEngine;

public class itme_money : MonoBehaviour {

	//最大
	public int max;
	//最小
	public int min;

	//当たり判定中呼ばれる
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.gameObject.tag == "Player")
		{
			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(1);

			FindObjectOfType<char_icon_manager>().SetState(char_icon_manager.STATE.MONEY , true);

			//少額から中額くらいを手に入れる
			int money = Random.Range(min,max + 1);
			
			//プレイヤー側に渡す処理
			Player.get_money += money;
			  //セーブデータに反映
			SaveManager.AddCurrentMoney(money);
			
			//自分を消す
			Destroy(gameObject);
		}
	}
}
