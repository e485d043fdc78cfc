using UnityEngine;

/// <summary>
/// Menu items numbered in Start order; the first tap is kept until is_menu clears.
/// </summary>
public class MenuChecker : MonoBehaviour {

	//メニュー総数
	public static int menu_num = 0;

	//自身のメニュー番号
	private int my_id;

	//現在選択されているメニュー番号
	public static int current_menu;

	//メニュー処理中か
	public static bool is_menu;

	// Use this for initialization
	void Start () {

		//自身のメニュー番号に今のメニュー総数を登録し，メニュー総数を＋す
		my_id = menu_num;
		menu_num++;

		//フラグ無効化（こまめな初期化
		is_menu = false;
	}

	void Update () {

	}

	//シーン切り替え時に呼ばれる
	void OnDestroy() {
		menu_num = 0;
	}

	//タップした時呼ばれる
	void OnMouseDown() {

		if(!is_menu)
		{
			current_menu = my_id;
			// Blocks other taps until something clears is_menu.
			is_menu = true;
		}

	}
}
