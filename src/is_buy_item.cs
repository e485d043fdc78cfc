/*
 * Shows whether an item can still be bought. For foot_light_map 0, 1 or 2 it reads the saved foot,
 * light or map value and shows active when that value is below 100, and not_active otherwise.
 */
using UnityEngine;

public class is_buy_item : MonoBehaviour {
	
	public int foot_light_map;

	public Sprite active;
	public Sprite not_active;

	// Use this for initialization
	void Start () {

		// bool_num stays 0 for any other foot_light_map, which shows not_active.
		int bool_num = 0;
		
		switch(foot_light_map)
		{
			case 0:
			if(SaveManager.FindSaveData().item_foot < 100)
			{
				bool_num = 1;
			}
			break;
			
			case 1:
			if(SaveManager.FindSaveData().item_light < 100)
			{
				bool_num = 1;
			}
			break;
						
			case 2:
			if(SaveManager.FindSaveData().itme_map < 100)
			{
				bool_num = 1;
			}
			break;
		}

		if(bool_num == 0)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = not_active;
		}else{
			gameObject.GetComponent<SpriteRenderer>().sprite = active;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// A tap repeats the Start check, so the sprite reflects any save value changed since the scene
	/// began; the tap itself does not change the save.
	/// </summary>
	void OnMouseDown(){
		int bool_num = 0;
		
		switch(foot_light_map)
		{
			case 0:
			if(SaveManager.FindSaveData().item_foot < 100)
			{
				bool_num = 1;
			}
			break;
			
			case 1:
			if(SaveManager.FindSaveData().item_light < 100)
			{
				bool_num = 1;
			}
			break;
						
			case 2:
			if(SaveManager.FindSaveData().itme_map < 100)
			{
				bool_num = 1;
			}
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
