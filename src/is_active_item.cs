/*
 * Picks the sprite once at start from a saved item value chosen by foot_light_map (0 foot, 1
 * light, 2 map). A value of zero shows not_active and any other value shows active. An unknown
 * foot_light_map also shows not_active.
 */
using UnityEngine;

public class is_active_item : MonoBehaviour {

	public int foot_light_map;

	public Sprite active;
	public Sprite not_active;

	// Use this for initialization
	void Start () {
		int bool_num = 0;

		switch(foot_light_map)
		{
			case 0:
			bool_num = SaveManager.FindSaveData().item_foot;
			break;
			
			case 1:
			bool_num = SaveManager.FindSaveData().item_light;
			break;
						
			case 2:
			bool_num = SaveManager.FindSaveData().itme_map;
			break;
		}
		if(bool_num == 0)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = not_active;
		}else{
			gameObject.GetComponent<SpriteRenderer>().sprite = active;
		}
	}
}
