/*
 * Checks the play screen level by level: the start set-up, the countdown running out, checkpoints
 * and level completion, crashes, the fade, pause and resume, the result buttons, the forklift arm
 * and dragging. Each test calls Play with a level first, then drives the scene with host commands
 * and reads positions, alphas and printed lines.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayScreenTests : GameTest
{
	/// <summary>
	/// Columns: level, the car's start position and yaw, the parking point's position and yaw, and
	/// the countdown text.
	/// </summary>
	[Theory]
	[InlineData(1, "(207, 0.24, 727)", 180, "(528.39, 1, 536.13)", 90, "01:10")]
	[InlineData(2, "(517, 0.24, 535)", 90, "(759, 1, 387)", 0, "01:15")]
	[InlineData(3, "(759, 0.24, 384)", 0, "(528.39, 1, 536.13)", 90, "01:05")]
	[InlineData(4, "(517, 0.24, 535)", 90, "(323, 1, 457)", 180, "01:35")]
	[InlineData(5, "(760, 0.9, 374)", 0, "(438.86, 1, 607.32)", 0, "01:00")]
	[InlineData(6, "(437, 0.24, 569)", 90, "(528.39, 1, 536.13)", 90, "01:55")]
	[InlineData(7, "(517, 0.24, 535)", 90, "(460, 1, 61)", 90, "01:20")]
	[InlineData(8, "(449, 0.24, 62)", -90, "(310, 1, 468)", 0, "01:45")]
	public void EachLevelSetsUpItsCarParkingPointHurdlesArrowAndCountdown(int level, string car, float carYaw, string point, float pointYaw, string countdown)
	{
		Play(level);
		Assert.Equal(countdown, Get("Timer").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(car, Position("car"));
		Assert.Equal(carYaw, At("car").eulerAngles.y);
		Assert.Equal(point, Position("intermediate"));
		Assert.Equal(pointYaw, At("intermediate").eulerAngles.y);
		// Only the hurdles of the level being played are active.
		for (int i = 1; i <= 8; i++) Assert.Equal(i == level, Get("hurdles" + i).activeSelf);
		Assert.Equal(level == 5, Get("arrow").activeSelf);
		// Starting a level shows the interstitial, loads the next one and hides the banner.
		Assert.Equal(new[] { Interstitial + "shown", Interstitial + "loaded, tagged child-directed: False", Banner + "hidden" }, Lines().TakeLast(3));
		Run("wait 0.2");
		// After 0.2 s the controls are visible, and the timer and pause button have moved down to
		// y 2.5 and 2.57.
		Assert.Equal(1, Alpha("Forward"));
		Assert.Equal("(2.9, 2.5, 1.23)", Position("timer"));
		Assert.Equal("(4, 2.57, 0)", Position("pause_button"));
		Assert.True(Get("map").activeSelf);
		Assert.False(CarFrozen);
	}

	[Fact]
	public void AtZeroTheGameOverScreenSlidesInTheUnityAdShowsAndTimeStops()
	{
		Play(5);
		// Level 5 counts down from 01:00; after 59.5 s it reads 00:00, but the game-over screen
		// has not moved yet.
		Run("wait 59.5");
		Assert.Equal("00:00", Get("Timer").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(10, At("game_over_screen").position.y);
		Run("wait 2.5");
		Assert.Equal(0, At("game_over_screen").position.y, 3);
		Assert.Equal(4, At("timer").position.y);
		Assert.True(CarFrozen);
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		// The Unity ad shows only after another two seconds, and only once.
		Run("wait 2");
		Assert.Single(Lines("Unity ad shown"));
	}

	/// <summary>
	/// The second column lists, split by ';', where the parking point goes after each checkpoint;
	/// an empty one means the first trigger ends the level.
	/// </summary>
	[Theory]
	[InlineData(1, "")]
	[InlineData(2, "")]
	[InlineData(3, "")]
	[InlineData(4, "(464, 1, 337)")]
	[InlineData(5, "")]
	[InlineData(6, "(402, 1, 408.06);(616, 1, 362);(616, 1, 569)")]
	[InlineData(7, "")]
	[InlineData(8, "(766, 1, 464)")]
	public void EachCheckpointMovesTheParkingPointUntilTheLastEndsTheLevel(int level, string points)
	{
		Play(level);
		foreach (var (point, i) in points.Split(';', StringSplitOptions.RemoveEmptyEntries).Select((p, i) => (p, i)))
		{
			Run("trigger car intermediate", "wait 1.1");
			Assert.Equal(point, Position("intermediate"));
			// While the point moves, the Forward control is hidden, except at level 6's first
			// checkpoint.
			Assert.Equal(level == 6 && i == 0 ? 1 : 0, Alpha("Forward"));
			Run("wait 2");
			Assert.Equal(1, Alpha("Forward"));
			Assert.True(Get("intermediate").activeSelf);
			Assert.False(CarFrozen);
			Assert.Equal(10, At("level_complete_screen").position.y);
		}
		Run("trigger car intermediate", "wait 4.5");
		// Level 8 is the last, so it ends on the game-complete screen instead.
		Assert.Equal(0, At(level == 8 ? "game_complete_screen" : "level_complete_screen").position.y, 3);
		Assert.Equal(new[] { "Chartboost interstitial shown at Default" }, Lines("Chartboost interstitial shown"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
	}

	/// <summary>
	/// Columns: highest level reached, level played, and the highest level stored afterwards;
	/// finishing level 3 with highest 3 gives 4, with highest 5 keeps 5, and level 8 stays 8.
	/// </summary>
	[Theory]
	[InlineData(3, 3, 4)]
	[InlineData(5, 3, 5)]
	[InlineData(8, 8, 8)]
	public void CompletingALevelUnlocksTheNextOnlyFromTheHighestAndNeverPastEight(int highest, int level, int unlocked)
	{
		Play(level, highest);
		// Level 8 has one checkpoint, so it takes two triggers to finish.
		if (level == 8) Run("trigger car intermediate", "wait 3.1");
		Run("trigger car intermediate", "wait 4.5");
		Assert.Equal(unlocked, PlayerPrefs.GetInt("Level"));
	}

	[Theory]
	[InlineData("wall")]
	[InlineData("traffic")]
	public void ACrashShowsTheGameOverScreenAndTheUnityAdThenFreezes(string other)
	{
		Play(1);
		// The untagged hurdles1 does not end the game.
		Run("collide car hurdles1", "wait 1.1");
		Assert.Equal(10, At("game_over_screen_1").position.y);
		Run($"collide car {other}", "wait 1.2");
		Assert.Equal(0, At("game_over_screen_1").position.y, 3);
		Assert.Single(Lines("Unity ad shown"));
		Assert.True(CarFrozen);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ACrashAfterTheLevelIsCompleteIsIgnored()
	{
		Play(1);
		Run("trigger car intermediate", "wait 0.5", "collide car wall", "wait 2");
		Assert.Equal(10, At("game_over_screen_1").position.y);
		Assert.Empty(Lines("Unity ad shown"));
	}

	[Fact]
	public void TheFadeTurnsOpaqueHoldsThenClearsAndHides()
	{
		Play(2);
		// The fade takes about 0.6 s to turn opaque, holds, then clears and is switched off about
		// 3 s after the trigger.
		Run("trigger car intermediate", "wait 0.4");
		Assert.InRange(Alpha("fade"), 0.3f, 0.7f);
		Run("wait 0.3");
		Assert.Equal(1, Alpha("fade"), 3);
		Run("wait 0.3");
		Assert.Equal(1, Alpha("fade"), 3);
		Run("wait 1");
		Assert.InRange(Alpha("fade"), 0.1f, 0.8f);
		Assert.True(Get("fade").activeSelf);
		Run("wait 1");
		Assert.False(Get("fade").activeSelf);
		Assert.Equal(0, Alpha("fade"));
	}

	[Fact]
	public void PauseFreezesTheGameAndResumeUndoesIt()
	{
		Play(3);
		// Pausing hides the controls at once, while time only stops about a second later, once the
		// pause screen is in.
		Run("wait 0.2", "send tk2dCamera pause_game", "wait 0.1");
		Assert.Equal(0, Alpha("Forward"));
		Assert.True(CarFrozen);
		Assert.Equal(4, At("timer").position.y);
		Assert.Equal(4, At("pause_button").position.y);
		Assert.False(Get("map").activeSelf);
		Assert.True(AudioListener.pause);
		Run("wait 1");
		Assert.Equal(0, At("pause_screen").position.y);
		Assert.Equal(0, Time.timeScale);
		Run("send timer resume_game", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(CarFrozen);
		Assert.Equal(0, Alpha("Forward"));
		// The controls come back only after the pause screen has left, about 1.8 s after resume.
		Run("wait 0.8");
		Assert.Equal(10, At("pause_screen").position.y);
		Assert.Equal(1, Alpha("Forward"));
		Assert.Equal("(2.9, 2.5, 1.23)", Position("timer"));
		Assert.True(Get("map").activeSelf);
	}

	/// <summary>
	/// Columns: the button sent to timer, the scene that follows, the stored levelConditions, and
	/// an object whose local x shows that the scene has settled.
	/// </summary>
	[Theory]
	[InlineData("next_level", "levelselection", 4, "screen3", -0.035f)]
	[InlineData("replay_game", "playscreen", 3, "car", 759)]
	[InlineData("goto_menu", "menu", 3, "Play", 2.74f)]
	[InlineData("game_finished", "menu", 3, "Play", 2.74f)]
	public void EachResultsButtonLeavesWithTimeRunning(string button, string scene, int level, string moved, float x)
	{
		Play(3);
		Run("trigger car intermediate", "wait 2.5");
		Assert.Equal(0, Time.timeScale);
		ClearOutput();
		Run($"send timer {button}", "wait 2");
		Assert.Equal(scene, Engine.loadedScene);
		Assert.Equal(level, PlayerPrefs.GetInt("levelConditions"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(x, At(moved).localPosition.x, 3);
		Assert.Equal(button == "goto_menu", Lines().Contains(Banner + "shown"));
	}

	[Fact]
	public void TheForkliftArmGoesUpThenDown()
	{
		Play(1);
		Run("send tk2dCamera forkLifterArm", "wait 1");
		// The arm is still rising after 1 s and rests at 28 after 2.1 s; a second forkLifterArm
		// brings it back to 13.5.
		Assert.InRange(At("arm").localPosition.y, 14, 27);
		Run("wait 1.1");
		Assert.Equal(28, At("arm").localPosition.y, 3);
		Run("send tk2dCamera forkLifterArm", "wait 2.1");
		Assert.Equal(13.5f, At("arm").localPosition.y, 3);
	}

	[Fact]
	public void DraggingMovesTheObjectWithTheCursorAndRaisesItsEvents()
	{
		Play(1);
		Run("mouse down Drag 740 460", "mouse drag Drag 840 400", "mouse up Drag 840 400");
		// Moving the cursor by 100 and -60 pixels moves the object from the origin to (1, -0.6,
		// 0).
		Assert.Equal("(1, -0.6, 0)", Position("Drag"));
		Assert.Equal(new[] { "Drag: ActionDownEvent", "Drag: ActionMoveEvent", "Drag: ActionUpEvent" }, Lines("Drag:"));
	}
}
