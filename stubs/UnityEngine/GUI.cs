// Stand-in for the Unity engine (which can't be had here): pictures, GUI elements and sound.
// Nothing is drawn and no sound device is used: the example lists what would be on screen, and a sound prints.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		public Rect GetScreenRect ()
		{
			Vector3 position = transform.position;
			return new Rect (position.x * Screen.width + pixelInset.x, position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest (Vector3 screenPosition)
		{
			return GetScreenRect ().Contains (screenPosition);
		}
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class AudioSource : Component
	{
		public bool enabled = true;

		public void Play ()
		{
			if (enabled)
				Debug.Log ("sound: " + gameObject.name);
		}
	}
}
