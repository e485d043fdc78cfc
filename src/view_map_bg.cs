using UnityEngine;

public class view_map_bg : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//若干大き目をつくる用
		if(mini_map.is_active && !mini_map.is_menu)
		{
			transform.GetComponent<Renderer>().enabled = true;
		}else
		{
			transform.GetComponent<Renderer>().enabled = false;
		}

	}
}
