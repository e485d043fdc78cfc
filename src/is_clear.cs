using UnityEngine;

public class is_clear : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shown only when clear_stage equals 47 exactly, not when it is 47 or more.
		if(SaveManager.FindSaveData().clear_stage == 47)
		{
			GetComponent<Renderer>().enabled = true;
		}
	}
}
