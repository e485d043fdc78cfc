/*
 * Checks one job per game script. Each test builds a small scene with the StageTest helpers, steps
 * Engine frames, then reads back transforms, sprites, audio flags, static fields and saved values.
 * A script's Start runs in the first frame after its object is made, so most tests step a frame
 * before they tap or move anything. Tests that depend on a shared static set it before making
 * their objects.
 */
using UnityEngine;
using Xunit;

// One test for each job the scripts do, through the scripts as a scene joins them.
public class JobTests : StageTest
{
	/// <summary>
	/// Albam's work shows only after a frame, since Engine.Frame runs Start and Update; the
	/// controller is looked up by its object's name.
	/// </summary>
	[Fact]
	public void AlbamCreatesTheTouchController()
	{
		Make("albam", 0, 0, typeof(Albam));
		Frames(1);
		Assert.NotNull(GameObject.Find("TouchControler").GetComponent<TouchControler>());
	}

	/// <summary>
	/// These values go only into SaveManager's cache; finding them in PlayerPrefs afterwards shows
	/// that DeleteData's first frame wrote the cache out.
	/// </summary>
	[Fact]
	public void DeleteDataSavesAtStart()
	{
		SaveManager.AddCurrentMoney(7);
		SaveManager.SetClearStage(3);
		Make("delete", 0, 0, typeof(DeleteData));
		Frames(1);
		Assert.Equal(7, PlayerPrefs.GetInt("money"));
		Assert.Equal(3, PlayerPrefs.GetInt("clear_stage"));
	}

	[Fact]
	public void MoneyLightTurnsMagentaAndSetsItsPass()
	{
		Material material = Make("light", 0, 0, typeof(Renderer), typeof(LithingMoney)).GetComponent<Renderer>().material;
		Frames(2);
		Assert.Equal(Color.magenta, material.color);
		Assert.Equal(2, material.setPassCalls);
	}

	/// <summary>
	/// Engine starts scripts in scene order, so first gets number 0 and second gets 1. Second is
	/// tapped before first, yet current_menu stays 1, so a later tap does not replace the earlier
	/// one.
	/// </summary>
	[Fact]
	public void MenuItemsNumberedInStartOrderAndFirstTapKept()
	{
		GameObject first = Make("first", 0, 0, typeof(MenuChecker));
		GameObject second = Make("second", 0, 0, typeof(MenuChecker));
		Frames(1);
		second.SendMessage("OnMouseDown");
		first.SendMessage("OnMouseDown");
		Assert.Equal(1, MenuChecker.current_menu);
		Assert.True(MenuChecker.is_menu);
	}

	/// <summary>
	/// 99 toward a price of 100 keeps the tag at z −0.2; the extra 1 reaches the price and the tag
	/// is expected at z −30.
	/// </summary>
	[Fact]
	public void PriceTagHidesOnceMoneyReachesThePrice()
	{
		MoneyCheck tag = Make("tag", 0, 0, typeof(MoneyCheck)).GetComponent<MoneyCheck>();
		tag.target_price = 100;
		SaveManager.AddCurrentMoney(99);
		Frames(1);
		Near(-0.2f, tag.transform.position.z);
		SaveManager.AddCurrentMoney(1);
		Frames(1);
		Near(-30, tag.transform.position.z);
	}

	/// <summary>
	/// Starting past its end at x 6.675, the strip is expected back at −4.5 after one frame, then
	/// to move 0.01 right per frame with y kept at 2.
	/// </summary>
	[Fact]
	public void LightStripRunsRightAndLoops()
	{
		GameObject strip = Make("strip", 6.675f, 2, typeof(MoneyLight));
		Frames(1);
		Near(-4.5f, strip.transform.position.x);
		Near(2, strip.transform.position.y);
		Frames(1);
		Near(-4.49f, strip.transform.position.x);
	}

	/// <summary>
	/// sounds[1] is playing beforehand, so the tap can be seen stopping it and starting sounds[0].
	/// The opening moves to z −9 at once but is rewound only in the next frame, when movei's Update
	/// sees is_start and clears it.
	/// </summary>
	[Fact]
	public void TapReplaysTheOpening()
	{
		AudioSource[] sounds = Sounds();
		sounds[1].Play();
		GameObject opening = Make("opening_animation", 5, 5, typeof(Animator), typeof(movei));
		Animator animator = opening.GetComponent<Animator>();
		animator.normalizedTime = 0.5f;
		GameObject button = Make("button", 0, 0, typeof(ReOpning));
		Frames(1);
		button.SendMessage("OnMouseDown");
		Assert.True(sounds[0].isPlaying);
		Assert.False(sounds[1].isPlaying);
		Near(-9, opening.transform.position.z);
		Frames(1);
		Assert.Equal(0, animator.normalizedTime);
		Assert.False(opening.GetComponent<movei>().is_start);
	}

	/// <summary>
	/// Ten frames take x from −3.2 to −3.3, 0.01 left per frame; the eleventh goes past the left
	/// limit and the text wraps to x 23.
	/// </summary>
	[Fact]
	public void ScrollingTextWrapsRound()
	{
		GameObject text = Make("text", -3.2f, 0, typeof(RollText));
		Frames(10);
		Near(-3.3f, text.transform.position.x);
		Frames(1);
		Near(23, text.transform.position.x);
	}

	/// <summary>
	/// The renderer starts hidden so the catch can be seen turning it on; after MoveTo to (1.6,
	/// 0.3) the player is expected exactly on the hole's x and at y 0.
	/// </summary>
	[Fact]
	public void HoleTileCatchesThePlayer()
	{
		AudioSource[] sounds = Sounds();
		char_icon_manager icon = Icon();
		floor_hall hole = Tile<floor_hall>(2);
		hole.GetComponent<Renderer>().enabled = false;
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 1.6f, 0.3f);
		Assert.True(floor_hall.is_hall);
		Assert.True(sounds[4].isPlaying);
		Assert.True(hole.GetComponent<Renderer>().enabled);
		Assert.Same(icon.hole, icon.GetComponent<SpriteRenderer>().sprite);
		Assert.True(icon.GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(hole.transform.position.x, player.transform.position.x);
		Assert.Equal(0, player.transform.position.y);
	}

	[Fact]
	public void DarkTileShrinksTheLightOncePerEntry()
	{
		char_icon_manager icon = Icon();
		mask light = Make("mask", 0, 30, typeof(mask)).GetComponent<mask>();
		floor_light tile = Tile<floor_light>(2);
		tile.set_size = new Vector3(2, 2, 1);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 2);
		Assert.Equal(new Vector3(2, 2, 1), light.target_size);
		Assert.Same(icon.dark, icon.GetComponent<SpriteRenderer>().sprite);
		// The target is moved to 5 before stepping off and back on, so finding 2 again proves that
		// each new entry sets the size, not only the first.
		light.SetAtomization(new Vector3(5, 5, 1));
		MoveTo(player, -50);
		MoveTo(player, 2);
		Assert.Equal(new Vector3(2, 2, 1), light.target_size);
	}

	/// <summary>
	/// A push of 0.1 per frame on a 4-wide tile moves the player from 0 to 0.2 in two frames; at x
	/// 10, off the tile, no push is added.
	/// </summary>
	[Fact]
	public void PushTilePushesWhileOnIt()
	{
		char_icon_manager icon = Icon();
		floor_move tile = Tile<floor_move>(0);
		tile.move_value_ = new Vector2(0.1f, 0);
		tile.GetComponent<BoxCollider2D>().size = new Vector2(4, 1);
		Player player = MakePlayer(0);
		Frames(2);
		Near(0.2f, player.transform.position.x);
		Assert.Same(icon.slip, icon.GetComponent<SpriteRenderer>().sprite);
		MoveTo(player, 10);
		Near(10, player.transform.position.x);
	}

	[Fact]
	public void BrightTileWidensTheLightAndRestoresIt()
	{
		char_icon_manager icon = Icon();
		mask light = Make("mask", 0, 30, typeof(mask)).GetComponent<mask>();
		light.target_size = new Vector3(3, 3, 1);
		floor_on_light tile = Tile<floor_on_light>(2);
		tile.set_size = new Vector3(6, 6, 1);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 2);
		Assert.Equal(new Vector3(6, 6, 1), light.target_size);
		Assert.Same(icon.bright, icon.GetComponent<SpriteRenderer>().sprite);
		MoveTo(player, -50);
		Assert.Equal(new Vector3(3, 3, 1), light.target_size);
	}

	/// <summary>
	/// Traced through Player's Update: frame 1 moves 1 and keeps 1 × 0.9, the starting slip_value.
	/// Frame 2 moves 0.9 and keeps 0.9 × 0.5 once the tile's 0.5 is in Player.slip_value. Frame 3
	/// moves 0.45, ending at 2.35.
	/// </summary>
	[Fact]
	public void SlipTileKeepsTheSpeedBySlipValue()
	{
		floor_slip tile = Tile<floor_slip>(0);
		tile.is_move = true;
		tile.slip_value = 0.5f;
		tile.GetComponent<BoxCollider2D>().size = new Vector2(10, 1);
		Player player = MakePlayer(0);
		player.AddVelocity(new Vector2(1, 0));
		Frames(1);
		Near(1, player.transform.position.x);
		Frames(2);
		Near(1 + 0.9f + 0.45f, player.transform.position.x);
		Near(0.5f, Player.slip_value);
	}

	[Fact]
	public void WarpTileSendsThePlayerToTheNext()
	{
		AudioSource[] sounds = Sounds();
		char_icon_manager icon = Icon();
		Tile<floor_warp>(0);
		Tile<floor_warp>(10);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 0);
		Assert.Equal((10f, 0f), (player.transform.position.x, player.transform.position.y));
		Assert.True(sounds[3].isPlaying);
		Assert.Same(icon.warp, icon.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void AnimalGoalShownWhenAllGatheredAndClears()
	{
		AudioSource[] sounds = Sounds();
		Icon();
		Animal(20, out GameObject aura);
		goal_animal goal = Tile<goal_animal>(5);
		goal.GetComponent<Renderer>().enabled = false;
		Player player = MakePlayer();
		// The aura starts far off at −20, so the goal stays hidden until the aura is moved to 20,
		// the x given to Animal.
		aura.transform.position = new Vector3(-20, 0, 0);
		Frames(1);
		Assert.False(goal.GetComponent<Renderer>().enabled);
		MoveTo(aura.transform, 20);
		Assert.True(goal.GetComponent<Renderer>().enabled);
		MoveTo(player, 5.5f);
		AssertCleared(goal, player, sounds);
	}

	/// <summary>
	/// Touching the door before taking the key is expected to load "test". After the key at 2 is
	/// taken and removed, the door adds 1 to current_stage, loads "05.result" and stops the player.
	/// </summary>
	[Fact]
	public void KeyOpensTheDoorWhichSavesAndGoesToResult()
	{
		Sounds();
		Tile<item_key>(2);
		Tile<goal_key>(4);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 4);
		Assert.Equal("test", Application.loadedLevelName);
		MoveTo(player, 2);
		Assert.Null(GameObject.Find("item_key"));
		MoveTo(player, 4);
		Assert.Equal(1, SaveManager.FindSaveData().current_stage);
		Assert.Equal("05.result", Application.loadedLevelName);
		Assert.False(Player.is_move);
	}

	[Fact]
	public void StairsClearTheStage()
	{
		AudioSource[] sounds = Sounds();
		goal_stairs goal = Tile<goal_stairs>(3);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 3.5f);
		AssertCleared(goal, player, sounds);
	}

	/// <summary>
	/// Counted in frames: after 60 the time still reads 1, the 61st brings it to 0 without failing,
	/// and 61 more frames at 0 set is_failed and game_end.
	/// </summary>
	[Fact]
	public void TimedAnimalGoalCountsFramesAndFails()
	{
		Tile<goal_time_animal>(5).SetFinishTime(1);
		Frames(60);
		Assert.Equal(1, goal_timer.current_time);
		Frames(1);
		Assert.Equal(0, goal_timer.current_time);
		Assert.False(Game.is_failed);
		Frames(61);
		Assert.Equal(0, goal_timer.current_time);
		Assert.True(Game.is_failed);
		Assert.True(goal_timer.game_end);
	}

	/// <summary>
	/// Counted in seconds: two frames of 0.6 take the time from 1 to 0 without failing, and two
	/// more fail the game.
	/// </summary>
	[Fact]
	public void TimedGoalCountsSecondsAndFails()
	{
		Tile<goal_timer>(5).SetFinishTime(1);
		Frames(2, 0.6f);
		Assert.Equal(0, goal_timer.current_time);
		Assert.False(Game.is_failed);
		Frames(2, 0.6f);
		Assert.Equal(0, goal_timer.current_time);
		Assert.True(Game.is_failed);
	}

	/// <summary>
	/// Index 1 is expected to read item_light, set to 1 here, so that icon is active, while index 2
	/// reads a counter that is not set.
	/// </summary>
	[Fact]
	public void OwnedItemIconsFollowTheSave()
	{
		SaveManager.SetItemLight(1);
		is_active_item owned = Tile<is_active_item>(0);
		owned.foot_light_map = 1;
		is_active_item missing = Tile<is_active_item>(1);
		missing.foot_light_map = 2;
		owned.active = missing.active = new Sprite();
		owned.not_active = missing.not_active = new Sprite();
		Frames(1);
		Assert.Same(owned.active, owned.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(missing.not_active, missing.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void BuyButtonActiveBelow100AndRefreshedOnTap()
	{
		SaveManager.SetItemFoot(100);
		is_buy_item button = Tile<is_buy_item>(0);
		button.active = new Sprite();
		button.not_active = new Sprite();
		Frames(1);
		Assert.Same(button.not_active, button.GetComponent<SpriteRenderer>().sprite);
		SaveManager.SetItemFoot(0);
		Tap(button);
		Assert.Same(button.active, button.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void AllClearMarkShownAt47()
	{
		SaveManager.SetClearStage(47);
		is_clear mark = Tile<is_clear>(0);
		mark.GetComponent<Renderer>().enabled = false;
		Frames(1);
		Assert.True(mark.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void FootLightAndMapPickupsSaved()
	{
		Tile<item_foot>(2);
		Tile<item_light>(4);
		Tile<item_map>(6);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 2);
		MoveTo(player, 4);
		MoveTo(player, 6);
		SaveManager.SaveData data = SaveManager.FindSaveData();
		Assert.Equal((1, 1, 1), (data.item_foot, data.item_light, data.itme_map));
		Assert.Null(GameObject.Find("item_map"));
	}

	/// <summary>
	/// Each frame covers a fifth of the gap. While is_show is false, 0 + 0.2 × (10 − 0) = 2 toward
	/// show_position. After the tap, 2 + 0.2 × (−10 − 2) = −0.4 toward hide_position.
	/// </summary>
	[Fact]
	public void ItemWindowSlidesAsTheButtonIsTapped()
	{
		item_show.is_show = false;
		item_window window = Make("window", 0, 0, typeof(item_window)).GetComponent<item_window>();
		window.show_position = new Vector3(10, 0, 0);
		window.hide_position = new Vector3(-10, 0, 0);
		GameObject button = Make("item_button", 0, 0, typeof(item_show));
		Frames(1);
		Near(2, window.transform.position.x);
		button.SendMessage("OnMouseDown");
		Frames(1);
		Near(-0.4f, window.transform.position.x);
	}

	[Fact]
	public void MoneyPickupAddsToPlayerAndSave()
	{
		AudioSource[] sounds = Sounds();
		char_icon_manager icon = Icon();
		itme_money money = Tile<itme_money>(2);
		money.min = 5;
		money.max = 5;
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 2);
		Assert.Equal(5, Player.get_money);
		Assert.Equal(5, SaveManager.FindSaveData().money);
		Assert.True(sounds[1].isPlaying);
		Assert.Same(icon.money, icon.GetComponent<SpriteRenderer>().sprite);
		Assert.Null(GameObject.Find("itme_money"));
	}

	/// <summary>
	/// One frame from scale 1 toward 2 gives 1.01, a hundredth of the gap. Adding (−5, −1, 0) to
	/// the target (2, 2, 1) gives (−3, 1, 1), and both x and y are raised to 1.25.
	/// </summary>
	[Fact]
	public void MaskEasesToItsTargetAndKeepsAtLeast125()
	{
		mask light = Make("mask", 0, 0, typeof(mask)).GetComponent<mask>();
		light.SetAtomization(new Vector3(2, 2, 1));
		Frames(1);
		Near(1.01f, light.transform.localScale.x);
		light.AddAtomization(new Vector3(-5, -1, 0));
		Assert.Equal(new Vector3(1.25f, 1.25f, 1), light.target_size);
	}

	/// <summary>
	/// The centre (10.5, −5.5) is expected as camera position (10, −5, 0). While inactive the
	/// camera depth is −2 and the background hidden; once is_active is set, the depth is 0 and the
	/// background shown.
	/// </summary>
	[Fact]
	public void MinimapFramedOnTheStageAndShownWhileActive()
	{
		mini_map.is_active = false;
		StageLeader.center_pos = new Vector3(10.5f, -5.5f, 0);
		Camera camera = Make("minimap", 0, 0, typeof(Camera), typeof(mini_map)).GetComponent<Camera>();
		Renderer background = Make("bg", 0, 0, typeof(Renderer), typeof(view_map_bg)).GetComponent<Renderer>();
		Frames(1);
		Assert.Equal(new Vector3(10, -5, 0), camera.transform.position);
		Assert.Equal(10, camera.orthographicSize);
		Assert.Equal(-2, camera.depth);
		Assert.False(background.enabled);
		mini_map.is_active = true;
		Frames(1);
		Assert.Equal(0, camera.depth);
		Assert.True(background.enabled);
	}

	[Fact]
	public void AnimalFollowsThePlayerOnceTouched()
	{
		char_icon_manager icon = Icon();
		object_animal animal = Animal(5, out GameObject aura);
		MakePlayer(0, 20);
		Frames(1);
		Assert.True(animal.get());
		Assert.Equal(1, object_animal.animal_current);
		Assert.Same(icon.heart, icon.GetComponent<SpriteRenderer>().sprite);
		MoveTo(aura.transform, 50);
		Frames(1);
		Assert.Equal(new Vector3(4.5f, 2, 0), animal.transform.position);
		Assert.Equal(1, animal.GetComponent<Animator>().GetInteger(Animator.StringToHash("type")));
	}

	[Fact]
	public void HpGaugeAndGameOverBelowZero()
	{
		player_hp.current_hp = 10;
		GameObject gauge = Make("hp", 0, 0, typeof(player_hp));
		Frames(1);
		player_hp.current_hp = 5;
		Frames(1);
		Near(40, gauge.transform.localScale.x);
		Assert.False(Game.is_failed);
		player_hp.current_hp = -1;
		Frames(1);
		Assert.True(Game.is_failed);
		Near(0.01f, player_hp.current_hp);
	}

	[Fact]
	public void TapResetsThePlayersMoney()
	{
		Player.get_money = 50;
		GameObject button = Make("reset", 0, 0, typeof(reset_money));
		Frames(1);
		button.SendMessage("OnMouseDown");
		Assert.Equal(0, Player.get_money);
	}

	/// <summary>
	/// Resources.Add takes the prefab out of the scene, so FindObjectOfType finds only the copy.
	/// The copy is spawned during the first frame, so its Start runs only in the second, which is
	/// why two frames are stepped before is_move is read.
	/// </summary>
	[Fact]
	public void PlayerSpawnedFromItsPrefabAtTheOrigin()
	{
		Player prefab = MakePlayer(3, 3);
		Resources.Add("Prefabs/player/player", prefab.gameObject);
		Player.is_move = false;
		Make("creater", 0, 0, typeof(stage_menu_creater));
		Frames(2);
		Player player = Object.FindObjectOfType<Player>();
		Assert.NotSame(prefab, player);
		Assert.Equal("Player", player.tag);
		Assert.Equal(Vector3.zero, player.transform.position);
		Assert.True(Player.is_move);
	}

	/// <summary>
	/// One frame after SetVector the lead is at −6.3 × 0.2 = −1.26; after SetPos(0) the next frame
	/// keeps 0.8 of that, −1.008, a fifth of the way back to 0.
	/// </summary>
	[Fact]
	public void TeamRowMovesWithSetVectorAndSetPos()
	{
		GameObject lead = Make("lead", 0, 0, typeof(team_mover));
		Frames(1);
		team_mover.SetVector(new Vector2(-1, 0), 3);
		Frames(1);
		Near(-6.3f * 0.2f, lead.transform.position.x);
		team_mover.SetPos(0);
		Frames(1);
		Near(-6.3f * 0.2f * 0.8f, lead.transform.position.x);
	}
}
