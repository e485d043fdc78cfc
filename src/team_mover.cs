using UnityEngine;

/// <summary>
/// Row of characters spaced 6.3 units apart along x.
/// </summary>
public class team_mover : MonoBehaviour {

	public static int move_count = 0;
	/// <summary>
	/// Written but never read here.
	/// </summary>
	static Vector2 vector;

	//基本位置取得用
	static Vector3 start_pos;
	/// <summary>
	/// Position shifts by 6.3 * (ID - move_count): with ID 2 and count 1, that is x + 6.3.
	/// </summary>
	Vector3 destPos;


	public int ID;


	// Use this for initialization
	void Start () {
		
		move_count = 0;


		//最初に立っている位置を記録しておく
		if(ID == 0)
		{
			// Only ID 0 sets the base that every member shares.
			start_pos = transform.position;
		}
	}
	
	// Update is called once per frame
	void Update () {

		//キャラクター同士の感覚調整用
		float move_value = 6.3f;

		//移動値に、自身の反転ID*移動数（今一番前を自分が走っているなら０）
		move_value = move_value * (ID - move_count);

		//目標座標を決定	基本位置を基準にする
		destPos = start_pos;

		//目標座標に移動値を加算
		destPos.x += move_value;


		//座標を更新する（内分値は0.2）
		transform.position += (destPos - transform.position ) * 0.2f; 
	}

	//カメラクラスから強制的に値を変更して，移動させる用
	public static void SetPos(int count)
	{
		// Does not check the range, unlike SetVector.
		move_count = count;
	}

	//プレイヤーから呼ばれ、移動値を変更する
	public static void SetVector(Vector2 value , int max)
	{
		//左なら
		if(value.x < 0)
		{
			//現在が最後尾でなければ
			if(move_count != max -1)
			{
				// Left steps toward max-1 and right steps toward 0, never past either end.
				move_count ++;
			}
		}
		//次が右なら
		else{
			//現在が一番前でなければ
			if(move_count != 0)
			{
				move_count --;
			}
		}

		//今回の変更を記録
		vector = value;
	}

	public float GetOffsetX()
	{
		//目標座標と現在座標の差をだす
		return destPos.x - transform.position.x;
	}
}
