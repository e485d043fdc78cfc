using UnityEngine;

/// <summary>
/// Light strip that loops left to right.
/// </summary>
public class MoneyLight : MonoBehaviour {

	//移動値（上げると早くなる）
	public Vector3 move_speed = new Vector3(0.01f, 0, 0);

	//リセット座標
	private Vector3 reset_pos;

	//初期x座標（左）
	public float start_x = -4.5f;

	//移動制限x座標（右）
	public float end_x = 6.68f;

	void Start () {

		//初期座標登録
		reset_pos = transform.localPosition;

		//x座標を初期値へ
		reset_pos.x = start_x;
	}
	
	// Update is called once per frame
	void Update () {

		//移動
		transform.localPosition += move_speed;

		//右へ行きすぎたら
		if(transform.localPosition.x > end_x)
		{
			//リセット座標へ
			transform.localPosition = reset_pos;
		}

	}
}
