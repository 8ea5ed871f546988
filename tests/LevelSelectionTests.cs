/*
 * Checks the level selection scene: which panel shows and where its parts come to rest, browsing
 * with Left and Right, and what selecting a locked or an unlocked level does. Resting places are
 * read after "wait 1.5", once the slides are over.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
	static bool Enabled(string button) => Get(button).GetComponent<tk2dButton>().enabled;

	[Fact]
	public void AFreshInstallShowsTheFirstPanelUnlocked()
	{
		Run("send MainMenu btnPlay", "wait 1.5");
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelConditions"));
		Assert.Equal("(-0.035, 0.5, 0)", Position("screen0"));
		// 1440 is four full turns, kept as such because angles are not wrapped.
		Assert.Equal(1440, At("screen0").eulerAngles.z);
		Assert.Equal(-2.94f, At("story0").localPosition.x, 3);
		Assert.Equal(-0.77f, At("Ok0").localPosition.y, 3);
		Assert.False(Get("lock0").activeSelf);
	}

	[Fact]
	public void TheStoredPanelIsShownLockedAboveTheHighestLevelAndThePreviousSentOff()
	{
		// levelConditions 3 shows the third panel, screen2, which is locked because the highest
		// level is 2; the second panel's parts stay at their starting places.
		Run("pref Level 2", "pref levelConditions 3", "send MainMenu btnPlay", "wait 1.5");
		Assert.Equal("(6.56, 0.5, 0)", Position("screen1"));
		Assert.Equal(-10.23f, At("story1").localPosition.x, 3);
		Assert.Equal(-4.34f, At("Ok1").localPosition.y, 3);
		Assert.Equal("(-0.035, 0.5, 0)", Position("screen2"));
		Assert.True(Get("lock2").activeSelf);
		Assert.True(Enabled("Left") && Enabled("Right"));
	}

	[Fact]
	public void LeftAndRightBrowseThePanelsAndStopAtTheEnds()
	{
		Run("send MainMenu btnPlay", "wait 0.1", "send LevelSelection leftBtnFunc", "wait 1.5");
		Assert.Equal(-0.035f, At("screen0").localPosition.x, 3);
		Assert.False(Enabled("Left"));
		// Eight presses from the first panel stop on the last one, screen7.
		for (int i = 0; i < 8; i++) Run("send LevelSelection rightBtnFunc", "wait 0.1");
		Run("wait 1.5");
		Assert.Equal(-0.035f, At("screen7").localPosition.x, 3);
		Assert.Equal(6.56f, At("screen6").localPosition.x, 3);
		Assert.True(Get("lock7").activeSelf);
		Assert.False(Enabled("Right"));
		Assert.True(Enabled("Left"));
		Run("send LevelSelection leftBtnFunc", "wait 1.5");
		Assert.Equal(-0.035f, At("screen6").localPosition.x, 3);
		Assert.False(Get("lock7").activeSelf);
		Assert.True(Enabled("Right"));
	}

	[Fact]
	public void ALockedLevelIsIgnoredAndAnUnlockedOneLoadsThePlayScreen()
	{
		Run("pref Level 2", "wait 0.1", "send MainMenu btnPlay", "wait 0.1");
		ClearOutput();
		// With the highest level at 2, level 3 is locked: the scene, the stored level and the
		// output stay as they were.
		Run("send LevelSelection btnLevel 3", "wait 0.3");
		Assert.Equal("levelselection", Engine.loadedScene);
		Assert.Equal(1, PlayerPrefs.GetInt("levelConditions"));
		Assert.Empty(Lines());
		Run("send LevelSelection btnLevel 2");
		Assert.Equal(2, PlayerPrefs.GetInt("levelConditions"));
		Assert.True(Get("loadingMenu").activeSelf);
		Assert.Equal(new[] { Interstitial + "shown", Interstitial + "loaded, tagged child-directed: False" }, Lines());
		var widths = new List<float>();
		// The filling width is read every frame until the scene changes, and it must never shrink.
		for (Engine.Frame(); Engine.loadedScene == "levelselection"; Engine.Frame())
			widths.Add(Get("filling").GetComponent<tk2dClippedSprite>().ClipRect.width);
		Assert.Equal(widths.OrderBy(w => w), widths);
		Assert.True(widths.Last() > widths.First());
		Assert.Equal("playscreen", Engine.loadedScene);
	}
}
