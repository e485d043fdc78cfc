using UnityEngine;

public class item_window : MonoBehaviour {

		//表示する座標
		public Vector3 show_position;

		//非表示にする座標
		public Vector3 hide_position;
		
		
		// Update is called once per frame
		void Update () {
			// Shows the window when is_show is false; each frame closes 20% of the gap to the
			// target.
			if(!item_show.is_show)
			{
				transform.localPosition += (show_position - transform.localPosition)*0.2f;
			}else
			{
				transform.localPosition += (hide_position - transform.localPosition)*0.2f;
			}
		}
}
