using UnityEngine;

/// <summary>
/// Creates the touch controller when the scene starts.
/// </summary>
public class Albam : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		TouchControler.Create();

	}
}
