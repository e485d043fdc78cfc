using UnityEngine;

/// <summary>
/// Opening animation; restarts from its first frame once is_start is set.
/// </summary>
public class movei : MonoBehaviour {

	public bool is_start;

	void Update () {
		if(is_start)
		{
			GetComponent<Animator>().Play(0, -1, 0f);
			is_start = false;
		}
	}
}
