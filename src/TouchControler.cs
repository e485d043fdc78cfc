/*
 * Create makes a new object named TouchControler, adds this component and returns it.
 */
using UnityEngine;

public class TouchControler : MonoBehaviour {

	//タッチコントローラーを生成
	public static TouchControler Create()
	{
		return new GameObject("TouchControler").AddComponent<TouchControler>();
	}
}
