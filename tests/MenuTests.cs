/*
 * Checks the main menu: the one-time ad set-up, the single background sound, the buttons sliding
 * in, the exit dialog and where each button leads.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartSetsUpTheAdsOnceAndKeepsOneBackgroundSound()
	{
		Run("wait 0.1");
		var sound = Get("BgSound");
		Run("send MainMenu btnPlay", "wait 0.1");
		Assert.Same(sound, Get("BgSound"));
		Run("key Escape 0.1", "wait 0.1");
		Assert.Equal("menu", Engine.loadedScene);
		// After returning to the menu there is still just the first BgSound object.
		Assert.Same(sound, Assert.Single(Engine.objects, o => o.name == "BgSound"));
		// The menu loads twice here, yet the ad set-up lines appear only once.
		Assert.Equal(new[] {
			Banner + "loaded, tagged child-directed: False", Banner + "shown", Interstitial + "loaded, tagged child-directed: False",
			"Unity Ads initialised with game id 1000003", "Chartboost interstitial cached at Default" }, Lines());
	}

	[Fact]
	public void PlayAndRateUsSlideInWithTimeAndAudioRunning()
	{
		Run("wait 1.4");
		// At 1.4 s Play is still sliding in; by 1.6 s it rests at 2.74.
		Assert.True(At("Play").localPosition.x > 2.75f);
		Run("wait 0.2");
		Assert.Equal(2.74f, At("Play").localPosition.x, 3);
		Assert.Equal(-2.85f, At("RateUs").localPosition.x, 3);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void EscapeShowsTheExitDialogThatBlocksTheButtonsUntilNo()
	{
		// Buttons sent while the dialog is up do nothing: the scene stays and no URL opens.
		Run("key Escape 0.1", "wait 1", "send MainMenu btnPlay", "send MainMenu btnRateUs", "send MainMenu btnFun", "wait 0.1");
		Assert.Equal(0, At("Dialog").position.y, 3);
		Assert.Equal("menu", Engine.loadedScene);
		Assert.Empty(Lines("OpenURL"));
		Run("send MainMenu btnNo", "wait 1", "send MainMenu btnRateUs");
		Assert.Equal(-6, At("Dialog").position.y, 3);
		Assert.Single(Lines("OpenURL"));
		Run("send MainMenu btnYes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TheButtonsOpenTheLevelSelectionTheStoreAndTheDeveloperPage()
	{
		Run("wait 0.1", "send MainMenu btnRateUs", "send MainMenu btnFun", "send MainMenu btnPlay", "wait 0.1");
		Assert.Equal(new[] {
			"OpenURL market://details?id=com.example.parking3d",
			"OpenURL https://play.google.com/store/apps/developer?id=Top%203D%20Gamers&hl=en" }, Lines("OpenURL"));
		Assert.Equal("levelselection", Engine.loadedScene);
	}
}
