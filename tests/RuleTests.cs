/*
 * Unit tests that build small scenes from the StageTest helpers, step the engine frame by frame,
 * and assert on the static flags and transforms the game scripts leave behind. They cover warps,
 * holes, animal goals, timed goals, debug stage unlocks, the mask, the team row, slip tiles and
 * the minimap.
 */
using System;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : StageTest
{
	[Fact]
	public void WarpLocksOnArrivalAndTheLastTileSendsToTheFirst()
	{
		Sounds();
		Icon();
		Tile<floor_warp>(0);
		Tile<floor_warp>(10);
		Tile<floor_warp>(20);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 0);
		Frames(1);
		Near(10, player.transform.position.x);
		// Moving to 5 takes the player off the warps, so entering the warp at 20 is a fresh
		// arrival, and it sends the player to 0.
		MoveTo(player, 5);
		MoveTo(player, 20);
		Near(0, player.transform.position.x);
	}

	[Theory]
	[InlineData(typeof(floor_hall))]
	[InlineData(typeof(floor_warp))]
	public void HoleAndWarpCarryGatheredAnimals(Type tile)
	{
		Sounds();
		Icon();
		// The aura sits on the animal at -30, while the player starts at -50.
		object_animal animal = Animal(-30, out GameObject aura);
		Tile(tile, 2);
		Tile(tile, 12);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 2);
		Assert.Equal(player.transform.position, animal.transform.position);
	}

	[Fact]
	public void AnimalGoalRefusesThePlayerUntilAllAreGathered()
	{
		Sounds();
		Icon();
		Animal(20, out GameObject aura);
		// Moving the aura to -20 keeps it off the animal at 20, so the animal stays ungathered and
		// the goal must refuse.
		aura.transform.position = new Vector3(-20, 0, 0);
		Tile<goal_animal>(5);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 5);
		Assert.False(Game.is_clear);
		Assert.True(Player.is_move);
	}

	[Fact]
	public void TimedAnimalGoalClearsWhenAllAreGatheredAndStopsCounting()
	{
		Sounds();
		Icon();
		Animal(20, out GameObject aura);
		Tile<goal_time_animal>(5).SetFinishTime(1);
		Player player = MakePlayer();
		Frames(1);
		MoveTo(player, 5);
		// 200 frames at 1/60 s is about 3.3 s, well past the finish time of 1, so a timer that
		// kept counting would fail this check.
		Frames(200);
		Assert.True(Game.is_clear);
		Assert.False(Game.is_failed);
		Assert.Equal(1, goal_timer.current_time);
	}

	[Fact]
	public void TimedGoalClearsOnTouchAndStopsCounting()
	{
		Sounds();
		Tile<goal_timer>(5).SetFinishTime(1);
		Player player = MakePlayer();
		// Frames of 0.6 s make 10 frames about 6 s, still under the finish time.
		Frames(1, 0.6f);
		MoveTo(player, 5);
		Frames(10, 0.6f);
		Assert.True(Game.is_clear);
		Assert.False(Player.is_move);
		Assert.False(Game.is_failed);
		Assert.Equal(1, goal_timer.current_time);
	}

	[Theory]
	[InlineData(2, 999)]
	[InlineData(3, 0)]
	public void BoundDebugTimeAndStageOpenAllStages(int stage, int saved)
	{
		Environment.SetEnvironmentVariable("debug_target_time", "1");
		Environment.SetEnvironmentVariable("debug_target_stage", "2");
		try
		{
			SaveManager.AddCurrentStage(stage);
			Sounds();
			Tile<goal_timer>(5).SetFinishTime(1);
			Player player = MakePlayer();
			Frames(1);
			MoveTo(player, 5);
			// Stage 2 matches debug_target_stage and reads back 999, while stage 3 leaves
			// clear_stage at 0.
			Assert.Equal(saved, PlayerPrefs.GetInt("clear_stage"));
		}
		finally
		{
			// Tests run one at a time, and resetting the variables here stops them reaching later
			// tests.
			Environment.SetEnvironmentVariable("debug_target_time", null);
			Environment.SetEnvironmentVariable("debug_target_stage", null);
		}
	}

	[Fact]
	public void MaskShrinksTenTimesFasterAndAddKeepsOnlyTheFloor()
	{
		mask light = Make("mask", 0, 0, typeof(mask)).GetComponent<mask>();
		Frames(1);
		light.SetAtomization(new Vector3(0, 0, 1));
		Frames(1);
		// After one frame the scale is 0.891, which is 0.99 minus 0.099.
		Near(0.99f - 0.099f, light.transform.localScale.x);
		light.AddAtomization(new Vector3(1, 2, 0));
		Assert.Equal(new Vector3(1.25f, 2, 1), light.target_size);
	}

	[Fact]
	public void TeamRowStopsAtItsEnds()
	{
		team_mover.SetPos(0);
		team_mover.SetVector(new Vector2(1, 0), 2);
		Assert.Equal(0, team_mover.move_count);
		// Moving right from position 0 leaves move_count at 0, while two moves left give 1.
		team_mover.SetVector(new Vector2(-1, 0), 2);
		team_mover.SetVector(new Vector2(-1, 0), 2);
		Assert.Equal(1, team_mover.move_count);
	}

	[Fact]
	public void SlipTileThatForbidsMovingHoldsThePlayerUntilItLeaves()
	{
		Tile<floor_slip>(0).is_move = false;
		Player player = MakePlayer(0);
		Frames(2);
		player.AddVelocity(new Vector2(1, 0));
		Frames(1);
		// The slip tile and the player both sit at 0, so the pushed player should not move.
		Near(0, player.transform.position.x);
		MoveTo(player, 10);
		Assert.True(Player.is_move);
		Assert.False(Player.is_slip);
	}

	[Fact]
	public void MinimapOfATallStageFitsItsHeightAndHidesDuringMenus()
	{
		StageLeader.center_pos = new Vector3(3.5f, -10.5f, 0);
		Camera camera = Make("minimap", 0, 0, typeof(Camera), typeof(mini_map)).GetComponent<Camera>();
		Frames(1);
		// A center_pos y of -10.5 is expected to give an orthographic size of 10.
		Assert.Equal(10, camera.orthographicSize);
		mini_map.is_active = mini_map.is_menu = true;
		Frames(1);
		Assert.Equal(-2, camera.depth);
	}
}
