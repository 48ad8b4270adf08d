// Stand-in for the game's ad, share and rate service (which can't be had here): no ad network,
// share sheet or store page is reached; it prints what it is asked.
using UnityEngine;

public enum GameState { MENU, GAME_PLAY }

public class IntegerAdsManager
{
	public static IntegerAdsManager Instance = new IntegerAdsManager ();

	public void ShowAd (GameState state)
	{
		Debug.Log ("ad: " + state);
	}

	public void Share ()
	{
		Debug.Log ("share sheet");
	}

	public void ShowRatePopup ()
	{
		Debug.Log ("rate popup");
	}
}
