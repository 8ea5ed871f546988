// Stand-in for the Unity engine's services and the components that hold state only: saved ints in
// memory, audio and screen flags, input set by the host, the main camera, the player's log, bodies,
// colliders, renderers, particles, UI images and Unity Ads. Nothing is drawn, simulated or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public enum ScreenOrientation { Landscape, LandscapeLeft = Landscape }

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		// Set by the host.
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public class Camera : Behaviour
	{
		public static Camera main => Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>();

		// A fixed orthographic mapping: 100 pixels a unit, the screen's centre (640, 360) on the camera.
		public Vector3 ScreenToWorldPoint(Vector3 point) =>
			new Vector3(transform.position.x + (point.x - 640) / 100, transform.position.y + (point.y - 360) / 100, point.z);
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var offset) ? offset : new Vector2();
		public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		public int sortingOrder;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public class Texture2D : Object { }

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}
}

namespace UnityEngine.Advertisements
{
	// An ad service's plain stand-in: no ad is fetched or played; Show says that one was.
	public static class Advertisement
	{
		internal static string gameId;
		public static bool isSupported => true;

		public static void Initialize(string gameId)
		{
			Advertisement.gameId = gameId;
			Console.WriteLine("Unity Ads initialised with game id " + gameId);
		}

		public static bool IsReady() => !string.IsNullOrEmpty(gameId);
		public static void Show() => Console.WriteLine("Unity ad shown");
	}
}
