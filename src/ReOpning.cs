/*
 * On a tap, stops sound 1 and starts sound 0, then moves the opening_animation object to z -9 and
 * sets its is_start flag.
 */
using UnityEngine;

public class ReOpning : MonoBehaviour {

	void OnMouseDown()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().StopAudio(1);    
		GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayAudio(0);  

		GameObject obj = GameObject.Find("opening_animation");
		obj.transform.position = new Vector3(0,0,-9);
		obj.GetComponent<movei>().is_start = true;
	}
}
