// Stand-in for the Unity engine's object model: game objects found by name, components, messages,
// activation, destruction and Unity's "a destroyed object equals null". No rendering, physics or audio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) go.Destroy();
			else if (obj is Component c && !c.destroyed)
			{
				if (c is Behaviour b) b.enabled = false;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		public static void DontDestroyOnLoad(Object obj) => ((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// Active objects only, in the loaded scene and among those kept across loads; names are case-sensitive.
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Engine.behaviours.Add(behaviour);
				if (activeInHierarchy) behaviour.Wake();
			}
			return component;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) HierarchyChanged(value);
		}

		// Awakes what comes to life, or stops the coroutines and calls OnDisable of what goes inactive,
		// here and in the children that follow this object's state.
		void HierarchyChanged(bool active)
		{
			foreach (var behaviour in GetComponents<MonoBehaviour>())
			{
				if (active) behaviour.Wake();
				else
				{
					Engine.StopCoroutines(behaviour);
					if (behaviour.enabled) behaviour.Call("OnDisable");
				}
			}
			foreach (var child in transform.children.ToArray())
				if (child.gameObject.activeSelf) child.gameObject.HierarchyChanged(active);
		}

		internal void Destroy()
		{
			if (destroyed) return;
			if (activeInHierarchy) HierarchyChanged(false);
			MarkDestroyed();
			transform.parent = null;
		}

		void MarkDestroyed()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (var component in components) component.destroyed = true;
			foreach (var child in transform.children) child.gameObject.MarkDestroyed();
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null);

		// Reaches the methods of that name, private ones too, of every MonoBehaviour on the object.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (var behaviour in GetComponents<MonoBehaviour>())
				received |= value == null ? behaviour.Call(methodName) : behaviour.Call(methodName, value);
			if (!received) Debug.Log($"SendMessage {methodName} has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				bool wasLive = on && gameObject.activeInHierarchy;
				on = value;
				if (wasLive && !value) (this as MonoBehaviour)?.Call("OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		bool awoken;
		internal bool started;

		internal bool live => enabled && !destroyed && gameObject.activeInHierarchy;

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => Engine.Schedule(this, null, methodName, time);

		// Runs at once up to the first yield; Engine resumes it.
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

		internal void Wake()
		{
			if (awoken) return;
			awoken = true;
			Call("Awake");
		}

		// Calls a method of the script by name, as the engine calls its messages; an exception is
		// logged, as a player logs it, and the frame goes on.
		internal bool Call(string methodName, params object[] args)
		{
			var key = (GetType(), methodName);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			if (method == null) return false;
			try
			{
				method.Invoke(method.IsStatic ? null : this, method.GetParameters().Length == 0 ? null : args);
			}
			catch (Exception e)
			{
				Debug.Log((e as TargetInvocationException)?.InnerException ?? e);
			}
			return true;
		}
	}
}
