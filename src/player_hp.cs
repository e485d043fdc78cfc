using UnityEngine;

/// <summary>
/// HP gauge; the HP at Start is taken as the maximum.
/// </summary>
public class player_hp : MonoBehaviour {

	//残りHP
	public static float current_hp = 0;
	//最大Hp
	private float max_hp;
	
	//終了フラグ
	public static bool game_end;

	// Use this for initialization
	void Start () {
		
		//終了フラグを殺す。
		game_end = false;

		//最大HPの取得
		max_hp = current_hp;
	
	}
	
	// 毎フレーム呼ばれる
	void Update () {
		
		//ゲージを取得
		Vector3 s = transform.localScale;
		
		if(current_hp < 0 && !game_end)
		{
			// Set slightly above 0 so the gauge keeps a sliver and this block runs once.
			current_hp = 0.01f;
			
			//ゲームオーバー
			Game.is_failed = true;

			game_end = true;

		}

		//HP全体に対する割合でゲージの長さを決める
		s.x = (current_hp / max_hp) * 80;
		//サイズ代入
		transform.localScale = s;
	}
}
