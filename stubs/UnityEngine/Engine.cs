// Stand-in for the Unity engine (which can't be had here): the frame loop that Unity runs itself,
// called by the example and the tests, and the engine's services that the menu calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		// the Invokes and coroutines that wait for their time
		class Pending
		{
			public float at;
			public MonoBehaviour behaviour;
			public string method;
			public IEnumerator routine;
		}
		static List<Pending> later = new List<Pending> ();
		static float time;

		// an empty scene, as Unity has before it loads one
		public static void NewScene (string name)
		{
			objects.Clear ();
			later.Clear ();
			Application.loadedLevelName = name;
		}

		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			Input.NextFrame ();
			List<MonoBehaviour> behaviours = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.started))
			{
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
				Call (behaviour, "Update");
			foreach (Pending due in later.Where (p => p.at <= time + 0.0001f).ToList ())
			{
				if (!later.Remove (due))
					continue;
				if (due.routine != null)
					Resume (due.behaviour, due.routine);
				else
					Call (due.behaviour, due.method);
			}
		}

		internal static MethodInfo Method (MonoBehaviour behaviour, string name)
		{
			return behaviour.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		}

		internal static bool Call (MonoBehaviour behaviour, string name)
		{
			MethodInfo method = Method (behaviour, name);
			method?.Invoke (behaviour, null);
			return method != null;
		}

		internal static void Later (MonoBehaviour behaviour, float seconds, string name, IEnumerator routine)
		{
			later.Add (new Pending { at = time + seconds, behaviour = behaviour, method = name, routine = routine });
		}

		internal static void Resume (MonoBehaviour behaviour, IEnumerator routine)
		{
			if (routine.MoveNext ())
				Later (behaviour, routine.Current is WaitForSeconds wait ? wait.seconds : 0, null, routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		/// <summary>
		/// These are settable here, while Unity's Screen.width and height are read-only.
		/// </summary>
		public static int width, height;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		// whether the button is held in this frame, set by the example
		public static bool mouse;
		static bool held, wasHeld;

		internal static void NextFrame ()
		{
			wasHeld = held;
			held = mouse;
		}

		/// <summary>
		/// The button number is ignored, so every button reports the one held state; in Unity each
		/// number is a separate button.
		/// </summary>
		public static bool GetMouseButtonDown (int button)
		{
			return held && !wasHeld;
		}

		public static bool GetMouseButton (int button)
		{
			return held;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return !held && wasHeld;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>
		/// This only empties the objects and renames the scene, while Unity also builds the named
		/// scene's objects.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Debug.Log ("loads scene " + name);
			Engine.NewScene (name);
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("opens " + url);
		}
	}

	// kept in a plain key=value file in the working directory, so that they last from one run to the next
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Load ()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string> ();
			if (File.Exists (file))
				foreach (string line in File.ReadAllLines (file))
				{
					int cut = line.IndexOf ('=');
					prefs [line.Substring (0, cut)] = line.Substring (cut + 1);
				}
			return prefs;
		}

		/// <summary>
		/// Each set rereads and rewrites the whole file at once, whereas Unity keeps changes in
		/// memory until Save or quit.
		/// </summary>
		static void Save (string key, string value)
		{
			Dictionary<string, string> prefs = Load ();
			prefs [key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}

		public static int GetInt (string key, int defaultValue)
		{
			string value;
			int number;
			return Load ().TryGetValue (key, out value) && int.TryParse (value, out number) ? number : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Save (key, value.ToString ());
		}

		public static string GetString (string key)
		{
			string value;
			return Load ().TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			Save (key, value);
		}
	}
}
