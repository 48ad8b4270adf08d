using UnityEngine;

// on the menu's object: plays its sound when the menu changes screen
public class MenuSound : MonoBehaviour
{
	void SoundNew ()
	{
		audio.Play ();
	}
}
