// Stand-in for the Unity engine (which can't be had here): objects, components and behaviours,
// with only the members that the game's scripts and the example call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only null is false here; Unity also treats destroyed objects as false.
		/// </summary>
		public static implicit operator bool (Object obj)
		{
			return !ReferenceEquals (obj, null);
		}

		public static bool operator == (Object a, Object b)
		{
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !ReferenceEquals (a, b);
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// This takes only components and removes them at once; Unity also destroys game objects
		/// and waits until after the current Update loop.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Component component = (Component)obj;
			component.gameObject.components.Remove (component);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		public Transform transform;
		public bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.FindAll (c => c is MonoBehaviour))
				received |= Engine.Call (behaviour, methodName);
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;

		public Vector3 position
		{
			// Only the parent's position is added; the parent's scale and rotation are ignored,
			// unlike Unity's full transform.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Later (this, time, methodName, null);
		}

		public void StartCoroutine (string methodName)
		{
			Engine.Resume (this, (IEnumerator)Engine.Method (this, methodName).Invoke (this, null));
		}
	}
}
