using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean engine with the host's scenes and the menu loaded, as the host starts.
public abstract class GameTest
{
	// The beginnings of the ad stand-ins' lines for the host's ad units.
	protected const string Banner = "AdMob banner ca-app-pub-0000000000000000/1000000001 at Bottom: ";
	protected const string Interstitial = "AdMob interstitial ca-app-pub-0000000000000000/1000000002: ";

	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		TsAdsManager.FirstTimeFlag = false;
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		Scenes.Register();
		Engine.Load("menu");
	}

	protected void ClearOutput() => output.GetStringBuilder().Clear();

	// The lines printed on standard output that start with the prefix.
	protected string[] Lines(string prefix = "") => output.ToString().Split(Environment.NewLine).Where(l => l.Length > 0 && l.StartsWith(prefix)).ToArray();

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands) Program.Execute(command);
	}

	protected static GameObject Get(string name) => Program.Find(name);
	protected static Transform At(string name) => Get(name).transform;
	protected static string Position(string name) => At(name).position.ToString();
	protected static float Alpha(string name) => Get(name).GetComponent<UnityEngine.UI.Image>().color.a;
	protected static bool CarFrozen => Get("car").GetComponent<Rigidbody>().isKinematic;

	// Through the menu and the level selection into a level, up to the play screen's first frame.
	protected static void Play(int level, int highest = 8) =>
		Run($"pref Level {highest}", "wait 0.1", "send MainMenu btnPlay", "wait 0.1", $"send LevelSelection btnLevel {level}", "wait 0.2");
}
