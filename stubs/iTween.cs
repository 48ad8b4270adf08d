// Small working replacement of the iTween tween library (which can't be had here), with only what the menu calls:
// MoveTo, MoveFrom, FadeTo and ScaleTo over the engine stand-in's frames, with "time", "delay" and "easeType".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutQuint, easeOutCirc }

	string kind;
	Hashtable args;
	bool reverse;
	float time, delay, elapsed;
	EaseType ease;
	string[] axes;
	float[] from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "move", false);
	}

	public static void MoveFrom (GameObject target, Hashtable args)
	{
		Launch (target, args, "move", true);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "fade", false);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "scale", false);
	}

	static void Launch (GameObject target, Hashtable args, string kind, bool reverse)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.reverse = reverse;
		tween.time = args.Contains ("time") ? Convert.ToSingle (args ["time"]) : 1f;
		tween.delay = args.Contains ("delay") ? Convert.ToSingle (args ["delay"]) : 0f;
		// With no easeType the tween eases linearly, while iTween's default is easeOutExpo.
		tween.ease = args.Contains ("easeType") ? (EaseType)args ["easeType"] : EaseType.linear;
		// Only x and y are read, or alpha and amount for a fade; iTween also takes z, a position
		// or scale vector, and callbacks such as oncomplete.
		tween.axes = Array.FindAll (kind == "fade" ? new string[] { "alpha", "amount" } : new string[] { "x", "y" }, args.Contains);
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (from == null)
		{
			from = new float[axes.Length];
			to = new float[axes.Length];
			for (int i = 0; i < axes.Length; i++)
			{
				from [i] = reverse ? Convert.ToSingle (args [axes [i]]) : Get (axes [i]);
				to [i] = reverse ? Get (axes [i]) : Convert.ToSingle (args [axes [i]]);
			}
		}
		float t = time <= 0 ? 1 : Math.Min (1, (elapsed - delay) / time);
		for (int i = 0; i < axes.Length; i++)
			Set (axes [i], t >= 1 ? to [i] : from [i] + (to [i] - from [i]) * Ease (t));
		if (t >= 1)
			Destroy (this);
	}

	float Ease (float t)
	{
		if (ease == EaseType.easeOutSine)
			return (float)Math.Sin (t * Math.PI / 2);
		if (ease == EaseType.easeOutQuint)
			return 1 - (float)Math.Pow (1 - t, 5);
		if (ease == EaseType.easeOutCirc)
			return (float)Math.Sqrt (1 - (t - 1) * (t - 1));
		return t;
	}

	float Get (string axis)
	{
		if (kind == "fade")
			return guiTexture.color.a;
		Vector3 value = kind == "move" ? transform.position : transform.localScale;
		return axis == "x" ? value.x : value.y;
	}

	void Set (string axis, float value)
	{
		if (kind == "fade")
		{
			Color color = guiTexture.color;
			color.a = value;
			guiTexture.color = color;
			return;
		}
		Vector3 vector = kind == "move" ? transform.position : transform.localScale;
		if (axis == "x")
			vector.x = value;
		else
			vector.y = value;
		if (kind == "move")
			transform.position = vector;
		else
			transform.localScale = vector;
	}
}
