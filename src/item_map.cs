using UnityEngine;

/// <summary>
/// Map item pickup; any trigger contact counts, with no tag check.
/// </summary>
public class item_map : MonoBehaviour {

		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		//Player側から呼ばれる
		void OnTriggerEnter2D(Collider2D c) {
			//マップアイテムを取得済みにする
			SaveManager.SetItemMap(1);
			
			//自身を削除する
			Object.Destroy(gameObject);
		}
}
