using UnityEngine;

/// <summary>
/// Hides the item by moving it to z -30 once the saved money reaches the price.
/// </summary>
public class MoneyCheck : MonoBehaviour {

	public int target_price;

	private Vector3 set_pos;

	public float show_pos_z  = -0.2f;
	 // Use this for initialization
	void Start () {

		set_pos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {

		if(SaveManager.FindSaveData().money >= target_price)
		{
			set_pos.z = -30;
		}else
		{
			set_pos.z = show_pos_z;
		}

		transform.localPosition = set_pos;
	}
}
