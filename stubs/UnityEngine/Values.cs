// Stand-in for the Unity engine's value types, maths and transforms: vectors, Euler rotations kept
// as given, colours, rectangles, positions under a parent.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x:0.###}, {y:0.###})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		/// <summary>
		/// Euler keeps the angles exactly as given and Rotate adds to them, so eulerAngles can read
		/// -90 or 1440 here; Unity stores a real rotation and reads angles back between 0 and 360.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() => $"(x:{x:0.##}, y:{y:0.##}, width:{width:0.##}, height:{height:0.##})";
	}

	public static class Mathf
	{
		public static float Repeat(float t, float length) => t - FloorToInt(t / length) * length;
		public static int FloorToInt(float f) => (int)System.Math.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		/// <summary>
		/// This never returns max, since NextDouble stays below 1; Unity's float Range can return
		/// max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}

	// A child's position is its parent's plus its own local one; parents' rotation and scale are left
	// out, so rotation and localRotation are one.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly System.Collections.Generic.List<Transform> children = new System.Collections.Generic.List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Quaternion localRotation { get => rotation; set => rotation = value; }
		public Vector3 eulerAngles => rotation.eulerAngles;
		public void Rotate(Vector3 eulers) => rotation.eulerAngles += eulers;
		public void Translate(Vector3 translation) => localPosition += translation;
	}
}
