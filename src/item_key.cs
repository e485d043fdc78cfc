using UnityEngine;

/// <summary>
/// Key pickup; any trigger contact unlocks goal_key, with no tag check.
/// </summary>
public class item_key : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		//Player側から呼ばれる
		void OnTriggerEnter2D(Collider2D c) {
			//ゴールのロックを解除する
			goal_key.UnlockDoor();
			
			//自身を削除する
			Object.Destroy(gameObject);
		}
}
