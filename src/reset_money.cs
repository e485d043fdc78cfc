/*
 * A tap calls Player.ResetMoney.
 */
using UnityEngine;

public class reset_money : MonoBehaviour {

	//タップした時呼ばれる
	void OnMouseDown()
	{
		Player.ResetMoney();
	}
}
