// The start: it does the engine's part for the game's scripts. It registers the three scenes,
// loads "menu", and runs frames of 1/30 s as the commands that it reads, one a line, ask.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Register has to come first, as it is what puts the "menu" builder into Engine.scenes for
		// the Load below.
		Scenes.Register();
		Engine.Load("menu");
		// A path given as the first argument is read as the command list; otherwise commands come
		// from standard input, and reading stops at its end or once Engine.quit is set.
		var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null) Execute(line);
	}

	public static void Execute(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines whose first word begins with # do nothing, so command files can
		// hold comments.
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		try
		{
			switch (words[0])
			{
				case "wait":
					Engine.Run(float.Parse(words[1]));
					break;
				case "send":
					// A fourth word is passed to the message as an int, as in "send LevelSelection
					// btnLevel 5"; with three words the message goes without an argument.
					if (words.Length > 3) Find(words[1]).SendMessage(words[2], int.Parse(words[3]));
					else Find(words[1]).SendMessage(words[2]);
					break;
				case "key":
					// The name must match a KeyCode member exactly, or Enum.Parse throws an
					// ArgumentException that the catch below reports; the key stays held only for
					// the given seconds.
					var key = Enum.Parse<KeyCode>(words[1]);
					Input.held.Add(key);
					Engine.Run(float.Parse(words[2]));
					Input.held.Remove(key);
					break;
				case "trigger":
					Find(words[1]).SendMessage("OnTriggerEnter", Find(words[2]).GetComponent<Collider>());
					break;
				case "collide":
					Find(words[1]).SendMessage("OnCollisionEnter", new Collision(Find(words[2])));
					break;
				case "mouse":
					Input.mousePosition = new Vector3(float.Parse(words[3]), float.Parse(words[4]), 0);
					// The position is set before the message so that the handler can read it;
					// "mouse down Drag 740 460" sends OnMouseDown.
					Find(words[2]).SendMessage("OnMouse" + char.ToUpper(words[1][0]) + words[1].Substring(1));
					break;
				case "pref":
					PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
					break;
				case "show":
					Show(Find(words[1]));
					break;
				case "state":
					Console.WriteLine($"scene={Engine.loadedScene} timeScale={Time.timeScale} audioPaused={AudioListener.pause} Level={PlayerPrefs.GetInt("Level")} levelConditions={PlayerPrefs.GetInt("levelConditions")}");
					break;
				default:
					Console.Error.WriteLine("unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.Error.WriteLine($"{line}: {e.Message}");
		}
	}

	// The first live object of that name, active or not.
	public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);

	static void Show(GameObject obj)
	{
		var t = obj.transform;
		Console.WriteLine($"{obj.name} active={obj.activeInHierarchy} position={t.position} local={t.localPosition} euler={t.eulerAngles} scale={t.localScale}");
		foreach (var component in obj.GetComponents<Component>())
		{
			// The first matching case wins, and components of any other type print nothing.
			string state = component switch
			{
				tk2dTextMesh mesh => "text=" + mesh.text,
				tk2dSprite sprite => "color=" + sprite.color,
				UnityEngine.UI.Image image => "color=" + image.color,
				tk2dClippedSprite clipped => "clip=" + clipped.ClipRect,
				tk2dButton button => "enabled=" + button.enabled,
				Rigidbody body => "isKinematic=" + body.isKinematic,
				Renderer renderer => $"offset={renderer.sharedMaterial.GetTextureOffset("_MainTex")} sortingOrder={renderer.sortingOrder}",
				ParticleSystem particles => "playing=" + particles.isPlaying,
				_ => null,
			};
			if (state != null) Console.WriteLine($"  {component.GetType().Name} {state}");
		}
	}
}
