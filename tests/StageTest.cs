using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, cleared PlayerPrefs and its own save data.
public abstract class StageTest
{
	protected StageTest()
	{
		Application.LoadLevel("test");
		PlayerPrefs.DeleteAll();
		typeof(SaveManager).GetField("data", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Game.is_clear = Game.is_failed = false;
		object_animal.is_all_get = false;
		Player.get_money = 0;
	}

	protected static GameObject Make(string name, float x, float y, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		foreach (Type t in components)
		{
			go.AddComponent(t);
		}
		return go;
	}

	// A tile or pickup: the script on a trigger box.
	protected static Component Tile(Type type, float x, float y = 0)
	{
		GameObject go = Make(type.Name, x, y, typeof(BoxCollider2D), typeof(SpriteRenderer));
		go.GetComponent<BoxCollider2D>().isTrigger = true;
		return go.AddComponent(type);
	}

	protected static T Tile<T>(float x, float y = 0) where T : Component
	{
		return (T)Tile(typeof(T), x, y);
	}

	// The player as its prefab is made: tagged Player, with a trigger box and a Rigidbody2D.
	protected static Player MakePlayer(float x = -50, float y = 0)
	{
		GameObject go = Make("player", x, y, typeof(Player), typeof(BoxCollider2D), typeof(Rigidbody2D));
		go.tag = "Player";
		go.GetComponent<BoxCollider2D>().isTrigger = true;
		return go.GetComponent<Player>();
	}

	protected static AudioSource[] Sounds()
	{
		return Make("SoundManager", 0, 0, typeof(SoundManager), typeof(AudioSource), typeof(AudioSource),
			typeof(AudioSource), typeof(AudioSource), typeof(AudioSource)).GetComponents<AudioSource>();
	}

	protected static char_icon_manager Icon()
	{
		char_icon_manager icon = Make("icon", 0, 50, typeof(SpriteRenderer), typeof(char_icon_manager)).GetComponent<char_icon_manager>();
		icon.hole = new Sprite();
		icon.dark = new Sprite();
		icon.slip = new Sprite();
		icon.warp = new Sprite();
		icon.money = new Sprite();
		icon.bright = new Sprite();
		icon.heart = new Sprite();
		return icon;
	}

	// The animal and the player's aura that gathers it.
	protected static object_animal Animal(float x, out GameObject aura)
	{
		aura = Make("aura", x, 0, typeof(BoxCollider2D), typeof(Rigidbody2D));
		aura.tag = "PlayerAula";
		return Make("animal", x, 0, typeof(Animator), typeof(BoxCollider2D), typeof(object_animal)).GetComponent<object_animal>();
	}

	protected static void Frames(int count, float deltaTime = 1 / 60f)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame(deltaTime);
		}
	}

	protected static void MoveTo(Component c, float x, float y = 0)
	{
		c.transform.position = new Vector3(x, y, 0);
		Engine.Frame(1 / 60f);
	}

	protected static void Tap(Component c)
	{
		c.gameObject.SendMessage("OnMouseDown");
	}

	// A goal that clears: the flag, the goal's sound, the player held and kept on the goal.
	protected static void AssertCleared(Component goal, Player player, AudioSource[] sounds)
	{
		Assert.True(Game.is_clear);
		Assert.False(Player.is_move);
		Assert.True(sounds[2].isPlaying);
		MoveTo(player, 9);
		Assert.Equal(goal.transform.position, player.transform.position);
	}

	protected static void Near(float expected, float actual)
	{
		Assert.Equal(expected, actual, 3);
	}
}
