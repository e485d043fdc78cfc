using UnityEngine;

/// <summary>
/// Scrolls left and wraps back to x 23 once past -3.3.
/// </summary>
public class RollText : MonoBehaviour {

	public Vector3 move_value = new Vector3(-0.01f, 0.0f, 0.0f);

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.localPosition +=  move_value;

		//項目消えたら
		if(transform.localPosition.x < -3.3)
		{
			Vector3 pos = transform.localPosition;
			pos.x = 23.0f;
			transform.localPosition = pos;
		}

	}
}
