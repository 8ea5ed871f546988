/*
 * Checks the menu's looping effects by sampling a value after every frame with Watch, then the
 * arrows of the level selection and the play screen, the lines that each ads manager call prints,
 * and the host's error and state output. Ads manager fields are changed before the first "wait",
 * so that start-up sees them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectAndAdsTests : GameTest
{
	// Runs frames for that long and gives what the reading saw after each.
	static List<float> Watch(float seconds, Func<float> read)
	{
		var seen = new List<float>();
		// One reading is taken after each frame, so the list holds as many values as frames were
		// run.
		for (int i = (int)Math.Round(seconds / Engine.frameLength); i > 0; i--)
		{
			Engine.Frame();
			seen.Add(read());
		}
		return seen;
	}

	/// <summary>
	/// Counts neighbouring pairs whose difference has the given sign: for 0, 1, 2, 1, 2 the signs
	/// are +, +, -, + and direction 1 gives 3, so "&gt;= 2" asks for at least two rising steps.
	/// </summary>
	static int Restarts(List<float> seen, int direction) => seen.Zip(seen.Skip(1), (a, b) => Math.Sign(b - a)).Count(d => d == direction);

	[Fact]
	public void TheMenuEffectsSwingPulseSpinBlinkScrollAndRunTheBackground()
	{
		var material = Get("background").GetComponent<Renderer>().sharedMaterial;
		var blink = new List<float>();
		var swing = Watch(2, () =>
		{
			blink.Add(Get("BlinkEffect").GetComponent<tk2dSprite>().color.a);
			return At("ButtonEffect").eulerAngles.z;
		});
		Assert.Equal(-5, swing.Min(), 3);
		Assert.InRange(swing.Max(), 4, 5);
		Assert.True(Restarts(swing, 1) >= 2);
		// The blink alpha only ever takes 0 and 1, and both must be seen within the two seconds.
		Assert.Equal(new[] { 0f, 1f }, blink.Distinct().OrderBy(a => a));
		Assert.InRange(At("Rotation").eulerAngles.z, -36, -32);
		// Angles are not wrapped, so LoopRotate's x keeps falling past -360.
		Assert.InRange(At("LoopRotate").eulerAngles.x, -440, -400);
		Assert.InRange(At("ScrollScript").position.x, -6.01f, -5.8f);
		Assert.Equal(Time.time * 0.1f, material.GetTextureOffset("_MainTex").x, 4);
		foreach (var name in new[] { "collision", "partical1" })
		{
			Assert.True(Get(name).GetComponent<ParticleSystem>().isPlaying);
			Assert.Equal(50, Get(name).GetComponent<Renderer>().sortingOrder);
		}
		var pulse = Watch(1, () => At("ScaleBtnEffect").localScale.y);
		Assert.True(pulse.Max() > 1.1f);
		Assert.Equal(1, pulse.Min(), 2);
		Run("send MainMenu btnPlay", "wait 0.1");
		// The material is the one captured on the menu; after btnPlay its offset reads 0 again.
		Assert.Equal(0, material.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void TheArrowsBobAndTheLevelFiveArrowPulses()
	{
		Run("send MainMenu btnPlay", "wait 0.1");
		var down = Watch(1.5f, () => At("DownArrowEffect").position.y);
		Assert.Equal(2.8f, down.Min(), 3);
		Assert.Equal(3, down.Max(), 3);
		Assert.Equal(-5.8f, Watch(1.5f, () => At("LeftArrowEffect").position.x).Max(), 3);
		// Level 8 unlocks level 5, whose play screen is the only one with the arrow active.
		Run("pref Level 8", "send LevelSelection btnLevel 5", "wait 0.2");
		var scale = Watch(1, () => At("arrow").localScale.x);
		Assert.Equal(0.98f, scale.Min(), 3);
		Assert.True(scale.Max() <= 1);
		Assert.True(Restarts(scale, 1) >= 2);
	}

	[Fact]
	public void TheAdsManagerCallsEachDoWhatTheySay()
	{
		Run("wait 0.1");
		ClearOutput();
		// Each call leaves its lines in this order; showing the interstitial also loads the next
		// one.
		foreach (var call in new[] { "ShowAdmobInterstitial", "HideAdmob", "VisibleAdmob", "ShowUnityAd", "ShowChartboost", "RateUs", "LoadMoreFun" })
			Run("send TsAdsManager " + call);
		Assert.Equal(new[] {
			Interstitial + "shown",
			Interstitial + "loaded, tagged child-directed: False",
			Banner + "hidden",
			Banner + "shown",
			"Unity ad shown",
			"Chartboost interstitial shown at Default",
			"OpenURL market://details?id=com.example.parking3d",
			"OpenURL market://search?q=pub:Top 3D Gamers" }, Lines());
	}

	[Fact]
	public void WithNoUnityAdReadyTheInterstitialIsShownInstead()
	{
		// With an empty Unity id no Unity ad is ready.
		Get("TsAdsManager").GetComponent<TsAdsManager>().PSUnityID = "";
		Run("wait 0.1");
		ClearOutput();
		Run("send TsAdsManager ShowUnityAd");
		Assert.Equal(new[] { Interstitial + "shown", Interstitial + "loaded, tagged child-directed: False" }, Lines());
	}

	[Fact]
	public void LoadMoreFunOpensNothingForAnAccountThatItDoesNotName()
	{
		Get("TsAdsManager").GetComponent<TsAdsManager>().GameAccount = AccountName.JalvaNex;
		Run("wait 0.1", "send TsAdsManager LoadMoreFun");
		Assert.Empty(Lines("OpenURL"));
	}

	[Fact]
	public void Game2DRequestsAreTaggedChildDirected()
	{
		Get("TsAdsManager").GetComponent<TsAdsManager>().GameGenre = GameType.Game2D;
		Run("wait 0.1");
		// Start-up makes two requests, banner and interstitial, and both must carry the tag.
		Assert.Equal(2, Lines().Count(l => l.EndsWith("loaded, tagged child-directed: True")));
	}

	[Fact]
	public void TheHostShowsStateAndSaysUnknownCommandsAndObjectsOnStandardError()
	{
		var errors = new StringWriter();
		Console.SetError(errors);
		// "wait 1.6" lets Play finish sliding to x 2.74 before "show Play"; "show nobody" fails in
		// Find and is reported by Execute's catch.
		Run("fly away", "show nobody", "wait 1.6", "show Play", "state");
		Assert.Contains("unknown command: fly away", errors.ToString());
		Assert.Contains("show nobody: no object nobody", errors.ToString());
		Assert.Equal(new[] { "Play active=True position=(2.74, -1.5, 0) local=(2.74, -1.5, 0) euler=(0, 0, 0) scale=(1, 1, 1)", "scene=menu timeScale=1 audioPaused=False Level=0 levelConditions=0" }, Lines().TakeLast(2));
	}
}
