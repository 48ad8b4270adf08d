// One short test for each thing the menu does, each through the menu scene that the example builds, then the rules.
using System;
using System.IO;
using System.Text.RegularExpressions;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for every test, so the constructor's reset runs before each one and
/// no saved prefs or statics carry over.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// Captures everything written to the console, including the stubs' Debug.Log lines, so Printed
	/// can count them.
	/// </summary>
	StringWriter output = new StringWriter ();

	// a fresh start: no PlayerPrefs file, the game's statics at their defaults, nothing paid
	public MenuTests ()
	{
		// PlayerPrefs reads this file on every get, so deleting it clears all saved keys;
		// File.Delete does nothing when the file is absent.
		File.Delete ("PlayerPrefs.txt");
		mynewmeu.LevelNum = 1;
		BikeSelection.bikebuyed = new int[] { 1, 0, 0, 0, 0 };
		BikeSelection.levelselected = 0;
		BikeSelection.soundoff = loading.soundoff = Mycamera.soundoff = 0;
		// With no predicate every product answers unpaid; the events are static, so clearing them
		// drops any handlers left from an earlier test.
		GoogleIAB.paidByTests = null;
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.purchaseFailedEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
		Console.SetOut (output);
	}

	/// <summary>
	/// Runs 90 frames (3 s at 1/30 s each) after building, so every assertion sees the scene as it
	/// stands after that time.
	/// </summary>
	static void Open (int numbers = 1, int levelstoopen = 1)
	{
		MenuScene.Build (numbers, levelstoopen);
		MenuScene.Run (3);
	}

	/// <summary>
	/// Each name must be on screen, or the assertion fails; after the press and release frames, 2 s
	/// (60 frames) pass before the next tap.
	/// </summary>
	static void Tap (params string[] names)
	{
		foreach (string name in names)
		{
			Assert.Null (MenuScene.Tap (name));
			MenuScene.Run (2);
		}
	}

	/// <summary>
	/// Searches all objects, inactive ones too, unlike GameObject.Find; it gives null when no name
	/// matches.
	/// </summary>
	static GameObject Element (string name)
	{
		return Engine.objects.Find (o => o.name == name);
	}

	static Vector3 At (string name)
	{
		return Element (name).transform.position;
	}

	static bool Shown (string name)
	{
		return Element (name).activeInHierarchy;
	}

	/// <summary>
	/// This throws when the element has no GUITexture or no texture.
	/// </summary>
	static string Picture (string name)
	{
		return Element (name).guiTexture.texture.name;
	}

	/// <summary>
	/// Counts occurrences in everything printed since the test began; Regex.Escape makes dots in
	/// the text match literally.
	/// </summary>
	int Printed (string text)
	{
		return Regex.Matches (output.ToString (), Regex.Escape (text)).Count;
	}

	[Fact]
	public void StartScreenShowsTheSavedScoreAndAsksForAMenuAd ()
	{
		PlayerPrefs.SetInt ("Final Score", 250);
		Open ();
		Assert.Equal (" 250$", Element ("score").guiText.text);
		Assert.Equal (0.3f, At ("startrace").y);
		Assert.Equal (0.1f, At ("bike").x);
		Assert.Equal (1f, Element ("startbg").guiTexture.color.a);
		// Any number of MENU ads above zero passes.
		Assert.NotEqual (0, Printed ("ad: MENU"));
	}

	[Fact]
	public void ContinueBringsTheMainButtonsUp ()
	{
		Open ();
		Tap ("continue");
		Assert.Equal (new Vector3 (0, 0, 0), At ("title"));
		Assert.Equal (0f, At ("startrace").y);
		Assert.Equal (0f, At ("SETTINGS").y);
		Assert.Equal (-0.04f, At ("storebtn").y);
	}

	[Fact]
	public void AHigherLevelReachedIsSavedAndUnlocksEveryLevelUpToIt ()
	{
		// A reached level of 4 is above the empty prefs' default, so currentLevel becomes 4: tiles
		// 2 to 4 show level pictures and tile 5 keeps its lock picture.
		Open (1, 4);
		Assert.Equal (4, PlayerPrefs.GetInt ("currentLevel", 0));
		Assert.Equal (new[] { "level2", "level3", "level4", "L5_lock" }, new[] { Picture ("L2_lock"), Picture ("L3_lock"), Picture ("L4_lock"), Picture ("L5_lock") });
	}

	[Fact]
	public void ALowerLevelReachedKeepsTheSavedOneUnlocked ()
	{
		PlayerPrefs.SetInt ("currentLevel", 6);
		// The saved 6 beats the reached 2, so 6 stays and tile 7 remains locked.
		Open (1, 2);
		Assert.Equal (6, PlayerPrefs.GetInt ("currentLevel", 0));
		Assert.Equal ("level6", Picture ("L6_lock"));
		Assert.Equal ("L7_lock", Picture ("L7_lock"));
	}

	[Fact]
	public void StartraceSlidesTheLevelsInWithTheArrowsAndAGamePlayAd ()
	{
		Open ();
		Tap ("continue", "startrace");
		Assert.Equal (0f, At ("levels").x);
		Assert.True (Shown ("side") && Shown ("side1"));
		Assert.Equal (1, Printed ("ad: GAME_PLAY"));
	}

	[Fact]
	public void DraggingMovesTheLevelsLeftNoFurtherThanTheLimitAndBack ()
	{
		Open ();
		Tap ("continue", "startrace");
		// At 800 pixels wide, a 400-pixel drag left stops the strip at -0.52; dragging back is
		// only expected to land between 0 and 0.2.
		MenuScene.Drag (-400);
		MenuScene.Run (2);
		Assert.Equal (-0.52f, At ("levels").x);
		MenuScene.Drag (400);
		MenuScene.Run (2);
		Assert.InRange (At ("levels").x, 0f, 0.2f);
	}

	[Fact]
	public void ALockedLevelDoesNothingAndAnUnlockedOneLoadsTheGarage ()
	{
		Open (1, 3);
		// With levelstoopen 3, tile 4 is locked, so the scene and levelselected stay unchanged
		// until tile 3 is tapped.
		Tap ("continue", "startrace", "L4_lock");
		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.Equal (0, BikeSelection.levelselected);
		Tap ("L3_lock");
		Assert.Equal ("garage 3", Application.loadedLevelName);
		Assert.Equal (3, BikeSelection.levelselected);
	}

	[Fact]
	public void TheStoreOpensWithItsOffersAndHomeLoadsTheGarage ()
	{
		Open ();
		Tap ("continue", "storebtn");
		Assert.Equal (0.19f, At ("noads").x);
		Assert.Equal (0.64f, At ("unlockbikesandlevels").x);
		Assert.Equal (0.31f, At ("ulbuy").y);
		Tap ("homestore");
		Assert.Equal ("garage 3", Application.loadedLevelName);
	}

	[Fact]
	public void AnUnpaidPurchaseAsksForTheInventoryAgainAndUnlocksNothing ()
	{
		Open ();
		Tap ("continue", "storebtn", "nbuy");
		// No predicate is set, so the purchase fails; two printed inventory answers show the
		// inventory was asked for a second time.
		Assert.Equal (2, Printed ("queryInventorySucceededEvent"));
		Assert.Equal ("", PlayerPrefs.GetString ("NoAds"));
		Assert.True (Shown ("nbuy"));
	}

	[Fact]
	public void APaidPurchaseSavesItsFlagsAndHidesItsButton ()
	{
		Open ();
		Tap ("continue", "storebtn");
		// This is set after opening, so the start-up inventory still finds nothing paid and only
		// the taps' purchases succeed.
		GoogleIAB.paidByTests = sku => true;
		Tap ("nbuy", "ulbuy");
		Assert.Equal ("true", PlayerPrefs.GetString ("NoAds"));
		Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.Bike5UnLocked));
		Assert.Equal (10, PlayerPrefs.GetInt ("currentLevel", 0));
		Assert.False (Shown ("nbuy") || Shown ("ulbuy"));
	}

	[Fact]
	public void OwnedProductsAndBikesAreRestoredAtStart ()
	{
		PlayerPrefs.SetString (gameEnum.Bike3UnLocked, "true");
		// This is set before Open, so the start-up inventory already reports these two products as
		// owned.
		GoogleIAB.paidByTests = sku => sku.EndsWith (".noads") || sku.EndsWith (".unlockallbikes");
		Open ();
		// The array reflects only the Bike3 flag saved beforehand, while the restored purchase is
		// still expected to save Bike2UnLocked.
		Assert.Equal (new[] { 1, 0, 1, 0, 0 }, BikeSelection.bikebuyed);
		Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.Bike2UnLocked));
		Assert.False (Shown ("nbuy") || Shown ("ubuy"));
		Assert.True (Shown ("ulbuy"));
	}

	[Fact]
	public void BuyButtonsHideForTheSavedFlagsTheBundleOnlyAtLevelTen ()
	{
		PlayerPrefs.SetString ("NoAds", "true");
		foreach (string bike in new[] { gameEnum.Bike2UnLocked, gameEnum.Bike3UnLocked, gameEnum.Bike4UnLocked, gameEnum.Bike5UnLocked })
			PlayerPrefs.SetString (bike, "true");
		Open (1, 9);
		Assert.False (Shown ("nbuy") || Shown ("ubuy"));
		Assert.True (Shown ("ulbuy"));
		// The second Open rebuilds the scene, emptying the objects while the prefs file persists;
		// only a reached level of 10 hides the bundle button.
		Open (1, 10);
		Assert.False (Shown ("ulbuy"));
	}

	[Fact]
	public void SettingsSwitchTheSoundOffAndOnAndGoBack ()
	{
		Open ();
		Tap ("continue", "lhome");
		Assert.Equal (0f, At ("sett").x);
		Tap ("off");
		// Both audio sources are disabled, and all three soundoff statics go to 1.
		Assert.False (Element ("Menu Area").audio.enabled || Element ("menu").audio.enabled);
		Assert.Equal (new[] { 1, 1, 1 }, new[] { BikeSelection.soundoff, loading.soundoff, Mycamera.soundoff });
		Assert.Equal ("soundon", Picture ("off"));
		Tap ("off");
		Assert.True (Element ("Menu Area").audio.enabled && Element ("menu").audio.enabled);
		Assert.Equal ("off", Picture ("off"));
		Assert.Equal (new[] { 0, 0, 0 }, new[] { BikeSelection.soundoff, loading.soundoff, Mycamera.soundoff });
		Tap ("sback");
		MenuScene.Run (1);
		Assert.Equal (0.3f, At ("startrace").y);
		Assert.Null (MenuScene.Seen (Element ("sett")));
	}

	[Fact]
	public void ShareRateAndBuyProReachTheirServices ()
	{
		Open ();
		Tap ("share", "rate", "buyprobutton");
		Assert.Equal (1, Printed ("share sheet"));
		Assert.Equal (1, Printed ("rate popup"));
		// Only the prefix is counted, so any app id after id= matches.
		Assert.Equal (1, Printed ("opens market://details?id="));
	}

	[Fact]
	public void OtherScenesOpenOnTheStoreOrTheLevels ()
	{
		// The first argument picks the screen the menu opens on, and each Open starts a fresh
		// scene.
		Open (2);
		Assert.Equal (0.5f, Element ("boxstore").guiTexture.color.a);
		Assert.Equal (0.2f, At ("nbuy").y);
		Open (3);
		Assert.Equal (0f, At ("levels").x);
		Assert.Equal (0.09f, At ("lmore").y);
		Open (4);
		Assert.Equal (0f, At ("levels").x);
		Assert.Equal (-1f, At ("nbuy").y);
		Assert.Equal (1f, At ("noads").x);
	}

	[Fact]
	public void ScreenChangesPlayTheMenuSoundUnlessItIsOff ()
	{
		Open ();
		Tap ("continue", "lhome");
		Assert.Equal (2, Printed ("sound: menu"));
		// The count stays at 2 because AudioSource.Play prints only while the source is enabled.
		Tap ("off", "sback");
		Assert.Equal (2, Printed ("sound: menu"));
	}
}
