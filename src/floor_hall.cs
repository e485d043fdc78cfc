/*
 * When a Player-tagged collider enters this tile, it raises the shared is_hall flag, which makes
 * object_animal snap claimed animals onto the player. It then plays sound 4, records the reset
 * position, shows the tile, sets the HOLE icon and moves the player onto the tile.
 */
using UnityEngine;

public class floor_hall : MonoBehaviour
{
	public static bool is_hall = false;

	//シーン切り替え時呼ばれる
	void OnDestroy() {
		// Clearing the static flag on destroy keeps it from staying true into the next scene.
		is_hall = false;
	}
	
	void OnTriggerEnter2D(Collider2D c) {
		
		//タグが条件に合っているか
		if (c.tag == "Player")
		{
			is_hall = true;

			GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(4);
			//リセットするポジション登録
			Player.SetResetPos();

			GetComponent<Renderer>().enabled = true;

			FindObjectOfType<char_icon_manager>().SetState(char_icon_manager.STATE.HOLE , true);
		
			FindObjectOfType<Player>().transform.position = transform.position;
		}
	}

}
