// The start: does Unity's part (the player prefab, one stage scene, the frame loop and the
// player's input) and prints what the scripts do.
using Type = System.Type;
using Console = System.Console;
using UnityEngine;

/// <summary>
/// Creates the object at (x, 0, 0) and adds each listed component in order; the GameObject
/// constructor already puts it into the scene, so it takes part from the next Engine.Frame.
/// </summary>
static class Program
{
	static GameObject Make(string name, float x, params Type[] scripts)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, 0, 0);
		foreach (Type t in scripts)
		{
			go.AddComponent(t);
		}
		return go;
	}

	static void Main()
	{
		// Resources.Add takes this object back out of the scene, so the player exists only as a
		// prefab at this path until the stage scripts spawn a copy of it.
		GameObject prefab = Make("player", 0, typeof(Player), typeof(BoxCollider2D), typeof(Rigidbody2D));
		prefab.tag = "Player";
		prefab.GetComponent<BoxCollider2D>().isTrigger = true;
		Resources.Add("Prefabs/player/player", prefab);

		// SoundManager picks its sources by index, so five are added for the indexes 0 to 4 that
		// the scripts play.
		Make("SoundManager", 0, typeof(SoundManager), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource));
		char_icon_manager icon = Make("char_icon", 0, typeof(SpriteRenderer), typeof(char_icon_manager)).GetComponent<char_icon_manager>();
		icon.slip = new Sprite { name = "SLIP" };
		icon.money = new Sprite { name = "MONEY" };
		mask light = Make("mask", 0, typeof(mask)).GetComponent<mask>();
		light.target_size = new Vector3(3, 3, 1);
		Make("stage", 0, typeof(Albam), typeof(stage_menu_creater));
		Make("push_tile", 2, typeof(floor_move), typeof(BoxCollider2D)).GetComponent<floor_move>().move_value_ = new Vector2(0.25f, 0);
		itme_money money = Make("money", 4, typeof(itme_money), typeof(BoxCollider2D)).GetComponent<itme_money>();
		money.min = 10;
		money.max = 100;
		Make("key", 6, typeof(item_key), typeof(BoxCollider2D));
		Make("door", 8, typeof(goal_key), typeof(BoxCollider2D));
		foreach (BoxCollider2D box in Object.FindObjectsOfType<BoxCollider2D>())
		{
			box.isTrigger = true;
		}

		// Read before the loop, so the closing lines can compare the saved stage once the door is
		// reached.
		int stage = SaveManager.FindSaveData().current_stage;
		Console.WriteLine("saved current stage: " + stage);
		string said = "";
		Player player = null;
		for (int frame = 1; frame <= 200 && Application.loadedLevelName == null; frame++)
		{
			// The player's input: a step right each frame.
			player?.AddVelocity(new Vector2(0.1f, 0));
			Engine.Frame(1 / 60f);
			// Keeps the last player when the search finds none, as after a scene load removes
			// every object, so the final lines can still print its position.
			player = Object.FindObjectOfType<Player>() ?? player;
			if (player == null)
			{
				continue;
			}
			// No object named key means the pickup has destroyed it.
			string now = "money " + Player.get_money + ", icon " + icon.GetComponent<SpriteRenderer>().sprite?.name
				+ (GameObject.Find("key") == null ? ", key in hand" : "");
			if (now != said || frame % 10 == 0)
			{
				Console.WriteLine("frame " + frame + ": player at " + player.transform.position + ", light " + light.transform.localScale + ", " + now);
			}
			said = now;
		}
		Console.WriteLine("door reached: player at " + player.transform.position);
		Console.WriteLine("saved current stage: " + SaveManager.FindSaveData().current_stage + " (was " + stage + ")");
		Console.WriteLine("scene: " + Application.loadedLevelName);
	}
}
