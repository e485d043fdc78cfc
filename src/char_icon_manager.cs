using UnityEngine;

/// <summary>
/// Icon that shows what the player has just met.
/// </summary>
public class char_icon_manager : MonoBehaviour {

	public enum STATE { HOLE, DARK, SLIP, WARP, MONEY, BRIGHT, HEART }

	//状態ごとのスプライト
	public Sprite hole;
	public Sprite dark;
	public Sprite slip;
	public Sprite warp;
	public Sprite money;
	public Sprite bright;
	public Sprite heart;

	//状態のスプライトを表示（falseなら非表示）
	public void SetState(STATE state, bool is_show)
	{
		Sprite[] sprites = { hole, dark, slip, warp, money, bright, heart };
		SpriteRenderer icon = GetComponent<SpriteRenderer>();
		icon.sprite = sprites[(int)state];
		icon.enabled = is_show;
	}
}
