// The start: does the Unity engine's part for the main menu. It builds the menu scene as the editor would have
// wired it, runs Start() and the frames, and plays taps and drags read from standard input.
// Usage: dotnet run --project example [numbers] [levelstoopen]; commands: tap NAME, drag DX.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class MenuScene
{
	public const float frame = 1f / 30f;

	// each element that the menu finds by name, with where the editor put it (those that Start() places stand at 0 0)
	const string elements = "bike -1.5 0.62,racing -1.5 0.5,title bg 0.5 0.88,share 0 0,rate 0 0,bikebg 0.5 0.5,menu top 0.5 0.95,"
		+ "startbg 0.5 0.5,score 0.8 0.93,morestore 0 0,homestore 0 0,nbuy 0 0,ubuy 0 0,ulbuy 0 0,storebtn 0 0,side 0.03 0.45,"
		+ "side1 0.97 0.45,boxstore 0 0,storetitle 0.5 0.85,noads 0 0,unlockbikes 0 0,unlockbikesandlevels 0 0,title 0 0,continue 0 0,"
		+ "buyprobutton 0 0,startrace 0 0,SETTINGS 0 0,sett 0 0,content 0 0,off 0 0,smore 0 0,fb 0 0,sback 0 0,selectlevel 0.5 0.5,"
		+ "Select-track 0.5 0.85,selecttrackbg 0.5 0.5,selecttracktop 0.5 0.95,lmore 0 0,lhome 0 0,box 0.5 -1";

	// the menu scene as another scene leaves it: numbers and levelstoopen set, then the scene loaded
	public static mynewmeu Build (int numbers, int levelstoopen)
	{
		Engine.NewScene ("menu");
		Screen.width = 800;
		Screen.height = 480;
		mynewmeu.numbers = numbers;
		mynewmeu.levelstoopen = levelstoopen;
		foreach (string element in elements.Split (','))
		{
			string[] words = element.Split (' ');
			GameObject gameObject = new GameObject (string.Join (" ", words.Take (words.Length - 2)));
			gameObject.transform.position = new Vector3 (Number (words [words.Length - 2]), Number (words [words.Length - 1]), 0);
			if (gameObject.name == "score")
				gameObject.AddComponent<GUIText> ();
			else
				Button (gameObject);
		}
		new GameObject ("Menu Area").AddComponent<AudioSource> ();
		GameObject menuObject = new GameObject ("menu");
		menuObject.AddComponent<AudioSource> ();
		menuObject.AddComponent<MenuSound> ();
		mynewmeu menu = menuObject.AddComponent<mynewmeu> ();
		// the fields that the inspector sets
		menu.levels = new GameObject ("levels");
		menu.lightt = new GameObject ("light");
		menu.MgBtn = new GameObject ("MgBtn");
		menu.off = new Texture { name = "off" };
		menu.soundon = new Texture { name = "soundon" };
		GameObject.Find ("off").guiTexture.texture = menu.off;
		for (int i = 1; i <= 10; i++)
		{
			GameObject tile = new GameObject (i == 1 ? "L1" : "L" + i + "_lock");
			tile.transform.parent = menu.levels.transform;
			tile.transform.localPosition = new Vector3 (0.1f + 0.15f * (i - 1), 0.65f, 0);
			Button (tile).texture = new Texture { name = tile.name };
			if (i == 1)
				continue;
			typeof (mynewmeu).GetField ("level" + i).SetValue (menu, new Texture { name = "level" + i });
			typeof (mynewmeu).GetField ("L" + i).SetValue (menu, tile.guiTexture);
		}
		return menu;
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// one button's size, centred on the element's position, in the pixels of the layout
	static GUITexture Button (GameObject gameObject)
	{
		GUITexture gui = gameObject.AddComponent<GUITexture> ();
		gui.pixelInset = new Rect (-60, -32, 120, 64);
		return gui;
	}

	public static void Run (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / frame); i++)
			Engine.Frame (frame);
	}

	// the part of the element that is on screen, or null where it is inactive, transparent or off screen
	public static Rect? Seen (GameObject element)
	{
		GUITexture gui = element.guiTexture;
		Vector3 position = element.transform.position;
		Rect rect = gui ? gui.GetScreenRect () : new Rect (position.x * Screen.width, position.y * Screen.height, 1, 1);
		float left = Math.Max (Math.Min (rect.x, rect.x + rect.width), 0);
		float right = Math.Min (Math.Max (rect.x, rect.x + rect.width), Screen.width);
		float bottom = Math.Max (Math.Min (rect.y, rect.y + rect.height), 0);
		float top = Math.Min (Math.Max (rect.y, rect.y + rect.height), Screen.height);
		if (!element.activeInHierarchy || (gui ? gui.color.a <= 0 : !element.guiText) || left >= right || bottom >= top)
			return null;
		return new Rect (left, bottom, right - left, top - bottom);
	}

	public static string Visible ()
	{
		List<string> seen = new List<string> ();
		foreach (GameObject element in Engine.objects.Where (o => Seen (o) != null))
		{
			Texture texture = element.guiTexture ? element.guiTexture.texture : null;
			seen.Add (element.name + (element.guiText ? " \"" + element.guiText.text + "\"" : texture ? " (" + texture.name + ")" : ""));
		}
		return "screen: " + string.Join (", ", seen);
	}

	// press and release at the centre of the part of the element that is on screen; says why when it can't
	public static string Tap (string name)
	{
		GameObject element = Engine.objects.Find (o => o.name == name);
		Rect? seen = element ? Seen (element) : null;
		if (seen == null)
			return name + " is not on screen (missing, inactive, transparent or off screen): nothing tapped";
		Input.mousePosition = new Vector3 (seen.Value.x + seen.Value.width / 2, seen.Value.y + seen.Value.height / 2, 0);
		Input.mouse = true;
		Engine.Frame (frame);
		Input.mouse = false;
		Engine.Frame (frame);
		return null;
	}

	// press at the screen's centre, move dx pixels along x over a second, release
	public static void Drag (float dx)
	{
		Vector3 centre = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
		Input.mouse = true;
		for (int i = 0; i <= 30; i++)
		{
			Input.mousePosition = centre + new Vector3 (dx * i / 30, 0, 0);
			Engine.Frame (frame);
		}
		Input.mouse = false;
		Engine.Frame (frame);
	}

	static void Main (string[] args)
	{
		Build (args.Length > 0 ? int.Parse (args [0]) : 1, args.Length > 1 ? int.Parse (args [1]) : 1);
		Run (1);
		Console.WriteLine (Visible ());
		string line;
		while ((line = Console.ReadLine ()) != null)
		{
			string[] words = line.Trim ().Split (' ', 2);
			if (words.Length < 2 || (words [0] != "tap" && words [0] != "drag"))
			{
				Console.WriteLine ("commands: tap NAME, drag DX");
				continue;
			}
			string answer = null;
			if (words [0] == "tap")
				answer = Tap (words [1]);
			else
				Drag (Number (words [1]));
			if (answer != null)
				Console.WriteLine (answer);
			Run (2);
			if (Application.loadedLevelName != "menu")
			{
				Console.WriteLine ("the menu loaded the scene \"" + Application.loadedLevelName + "\": the example ends");
				return;
			}
			Console.WriteLine (Visible ());
		}
	}
}
