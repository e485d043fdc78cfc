using UnityEngine;

/// <summary>
/// Item button; each tap flips is_show.
/// </summary>
public class item_show : MonoBehaviour {

	public static bool is_show;

	void OnMouseDown() {
		is_show = !is_show;
	}
}
