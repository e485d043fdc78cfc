/*
 * Eases the object's scale toward target_size on every frame by the fraction atomiz_speed of the
 * remaining gap. SetAtomization replaces the target, and AddAtomization shifts it with a floor of
 * 1.25 on x and y.
 */
using UnityEngine;

public class mask : MonoBehaviour
{
	//アトマイゼーション中かのフラグ
	private bool is_atomization;
	//目標サイズ
	public Vector3 target_size = Vector3.zero;
	//アトマイゼーションのスピード
	private float atomiz_speed;

	// 初期化
	void Start( ){
		is_atomization = false;
		atomiz_speed = 0.01f;
	}
 
	//フレームの更新
	void Update ()
	{
		// The step is per frame, not per second. For example, scale 1, target 3 and speed 0.01
		// give 1.02 after one frame.
		transform.localScale += (target_size - transform.localScale) * atomiz_speed;
	}
 
	//アトマイゼーション指定関数として使う　呼んだらサイズが変更される
	public void AddAtomization(Vector3 value)
	{
		target_size += value;

		if(target_size.x < 1.25f)
		{
			target_size.x = 1.25f;
		}
		if(target_size.y < 1.25f)
		{
			target_size.y = 1.25f; 
		}
	}
	
	
	//アトマイゼーション指定関数として使う
	public void SetAtomization(Vector3 value)
	{
		is_atomization = true;
		target_size = value;
		
		// Only x decides the rate: growing in x uses the slow rate 0.01, while equal or shrinking
		// uses the fast rate 0.1.
		if(transform.localScale.x < value.x)
		{
			atomiz_speed = 0.01f;
		}else
		{
			atomiz_speed = 0.1f;
		}
	}

	//アトマイゼーションしているか取得する用の関数
	public bool IsAtomization(){
		return is_atomization;
	}
}
