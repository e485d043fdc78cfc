/*
 * Shares one static stage centre point between scripts, with no instance state.
 */
using UnityEngine;

public class StageLeader : MonoBehaviour {

	//ステージの中心座標（ステージが設定する）
	public static Vector3 center_pos;
}
