using UnityEngine;

/// <summary>
/// The player; moves by its velocity while is_move, sliding on slip tiles.
/// </summary>
public class Player : MonoBehaviour {

	//移動できるか
	public static bool is_move;
	//滑っているか
	public static bool is_slip;
	//滑る時の速度の残り具合
	public static float slip_value = 0.9f;
	//拾ったお金
	public static int get_money;

	//リセットする座標
	private static Vector3 reset_pos;

	//速度
	private Vector2 velocity;

	// 初期化
	void Start () {
		is_move = true;
		is_slip = false;
	}

	// 毎フレーム呼ばれる
	void Update () {

		if(is_move)
		{
			transform.position += new Vector3(velocity.x, velocity.y, 0);
		}

		//滑るなら速度を残し，そうでなければ止める
		if(is_slip)
		{
			velocity = velocity * slip_value;
		}else
		{
			velocity = Vector2.zero;
		}
	}

	//速度を加える
	public void AddVelocity(Vector2 value)
	{
		velocity += value;
	}

	public static void SetIsMove(bool value)
	{
		is_move = value;
	}

	//指定座標へワープ
	public static void WarpPos(Vector3 pos)
	{
		FindObjectOfType<Player>().transform.position = pos;
	}

	//今の座標をリセット座標にする
	public static void SetResetPos()
	{
		reset_pos = FindObjectOfType<Player>().transform.position;
	}

	public static void ResetMoney()
	{
		get_money = 0;
	}
}
