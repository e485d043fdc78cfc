using UnityEngine;

/// <summary>
/// Saves once at start.
/// </summary>
public class DeleteData : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		SaveManager.DataSave();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
