// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members that the
// scripts, the example and the tests call. Objects, components and messages work as in Unity;
// nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	public class GameObject
	{
		// every object created, in order, for Find
		private static readonly List<GameObject> created_ = new List<GameObject>();

		private readonly List<Component> components_ = new List<Component>();
		private readonly Transform transform_;

		public GameObject(string name)
		{
			this.name = name;
			active = true;
			transform_ = AddComponent<Transform>();
			created_.Add(this);
		}

		public string name { get; set; }
		public bool active { get; set; }
		public Transform transform { get { return transform_; } }

		public static GameObject Find(string name)
		{
			return created_.FirstOrDefault(o => o.active && o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject_ = this;
			components_.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components_.OfType<T>().FirstOrDefault();
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform_.children_)
			{
				child.gameObject.SetActiveRecursively(state);
			}
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			BroadcastMessage(methodName, null, options);
		}

		// Calls the method of that name on every MonoBehaviour of this object and its active children.
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (!deliver(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
			{
				Console.Error.WriteLine("BroadcastMessage " + methodName + " has no receiver!");
			}
		}

		private bool deliver(string methodName, object parameter)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components_.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = behaviour.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
				{
					continue;
				}
				object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { parameter };
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
				received = true;
			}
			foreach (Transform child in transform_.children_.ToList())
			{
				if (child.gameObject.active)
				{
					received |= child.gameObject.deliver(methodName, parameter);
				}
			}
			return received;
		}
	}

	public class Component
	{
		internal GameObject gameObject_;

		public GameObject gameObject { get { return gameObject_; } }

		public T GetComponent<T>()
		{
			return gameObject_.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children_ = new List<Transform>();
		private Transform parent_;

		public Transform parent
		{
			get { return parent_; }
			set
			{
				if (parent_ != null)
				{
					parent_.children_.Remove(this);
				}
				parent_ = value;
				if (value != null)
				{
					value.children_.Add(this);
				}
			}
		}

		public Transform FindChild(string name)
		{
			return children_.FirstOrDefault(c => c.gameObject.name == name);
		}
	}

	public class Behaviour : Component
	{
		private bool enabled_ = true;

		public bool enabled
		{
			get { return enabled_; }
			set { enabled_ = value; }
		}
	}

	public class MonoBehaviour : Behaviour { }

	public class Camera : Behaviour
	{
		public int cullingMask = -1;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> strings_ = new Dictionary<string, string>();

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return strings_.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			strings_[key] = value;
		}

		public static void DeleteAll()
		{
			strings_.Clear();
		}
	}

	// Loading a level only records its index; loadedLevel is -1 until LoadLevel is called.
	public static class Application
	{
		private static int loadedLevel_ = -1;

		public static int loadedLevel { get { return loadedLevel_; } }

		public static void LoadLevel(int index)
		{
			// Any index is stored unchecked, -1 included, and no scene changes; Unity would load
			// that scene and reports an error for an index outside the build list.
			loadedLevel_ = index;
		}
	}
}
