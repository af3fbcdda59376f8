/*
 * Plays the game through Player, feeding frames as text lines and checking scene objects,
 * PlayerPrefs and the console output captured for each test. Every test gets a fresh GameTest,
 * whose constructor clears PlayerPrefs and the static flags the scripts share, then points Console
 * at a new StringWriter. Because these statics and Console are global, the assembly attribute
 * turns off parallel runs. Menu tests start in scene 0. Level tests load scene 0 and press a level
 * button, which reaches scene 2 within that same frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest {

	protected StringWriter output = new StringWriter ();

	protected GameTest () {
		PlayerPrefs.DeleteAll ();
		Application.quit = false;
		MenuManager.LevelNo = 0;
		CivilianAi.moveToVan = false;
		Console.SetOut (output);
	}

	/// <summary>
	/// Unlike GameObject.Find, this also sees inactive objects, so hidden panels can be checked,
	/// and it returns null once an object is destroyed.
	/// </summary>
	protected static GameObject Get (string name) {
		return GameObject.scene.Find (g => g.name == name);
	}

	/// <summary>
	/// Blank frames carry no input, only Update and the time step.
	/// </summary>
	protected static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Player.Frame ("");
	}

	/// <summary>
	/// Unlocks levels 2, 4, 6, 8, 10 and 12, leaving the odd levels locked.
	/// </summary>
	protected static void UnlockEvenLevels () {
		for (int n = 2; n <= 12; n += 2)
			PlayerPrefs.SetInt ("L" + n, 1);
	}

	/// <summary>
	/// Returns the text from the last occurrence of line to the end, so Since("scene 2 loads")
	/// covers only the latest level. If line was never printed, LastIndexOf gives -1 and Substring
	/// throws.
	/// </summary>
	protected string Since (string line) {
		string all = output.ToString ();
		return all.Substring (all.LastIndexOf (line));
	}
}

public class MenuTests : GameTest {

	[Fact]
	public void MenuOpensWithOnlyTheMenuAndTheUnlockedLevels () {
		UnlockEvenLevels ();
		PlayerPrefs.SetString ("MusicOn", "False");
		// A single blank line: Run loads the menu, plays one frame and stops at the end of input.
		Player.Run (new StringReader ("\n"));
		Assert.True (Get ("MenuManager").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.True (Get ("Menu").activeSelf);
		Assert.False (Get ("LevelS").activeSelf || Get ("Setting").activeSelf || Get ("Escape").activeSelf);
		Assert.True (Get ("L1").activeSelf);
		for (int n = 2; n <= 12; n++) {
			// Even levels show their button, odd levels their lock.
			Assert.Equal (n % 2 == 0, Get ("L" + n).activeSelf);
			Assert.Equal (n % 2 != 0, Get ("Lock" + n).activeSelf);
		}
	}

	[Fact]
	public void LevelMapColoursTheStopsOfUnlockedLevelsGreen () {
		UnlockEvenLevels ();
		Player.LoadLevel (0);
		Frames (1);
		for (int n = 1; n <= 11; n++) {
			// n from 1 to 7 maps to Stop n, and n from 8 to 11 to SStop n-7, e.g. n = 9 gives
			// SStop2. Stop n is green when level n+1 is unlocked, so odd n is green.
			Color colour = Get (n <= 7 ? "Stop" + n : "SStop" + (n - 7)).GetComponent<SpriteRenderer> ().color;
			Assert.Equal ((n + 1) % 2 == 0 ? new Color (0, 1, 0, 1) : new Color (1, 0, 0, 1), colour);
		}
	}

	[Fact]
	public void PlayShowsTheLevelSelectAndBackReturns () {
		Player.LoadLevel (0);
		Player.Frame ("Play");
		Assert.True (Get ("LevelS").activeSelf);
		Assert.False (Get ("Menu").activeSelf);
		Assert.Contains ("ad: AdMob removes native banner Nativelarge_RIGHT", output.ToString ());
		Player.Frame ("Back");
		Assert.True (Get ("Menu").activeSelf);
		Assert.False (Get ("LevelS").activeSelf);
	}

	[Fact]
	public void EscapeMutesAndAsksNoReturnsYesQuits () {
		Player.LoadLevel (0);
		Player.Frame ("Escape");
		Assert.True (Get ("Escape").activeSelf);
		Assert.False (Get ("Menu").activeSelf);
		Assert.True (Get ("MenuManager").GetComponent<AudioSource> ().mute);
		Player.Frame ("No");
		Assert.True (Get ("Menu").activeSelf);
		Assert.False (Get ("Escape").activeSelf);
		Assert.False (Get ("MenuManager").GetComponent<AudioSource> ().mute);
		// Run reloads the menu. After the Yes frame sets the quit flag, the loop ends before
		// reading Play, so its banner removal never prints.
		Player.Run (new StringReader ("Escape\nYes\nPlay\n"));
		Assert.True (Application.quit);
		Assert.DoesNotContain ("Nativelarge_RIGHT", output.ToString ());
	}

	[Fact]
	public void SettingsAndStoreOpenTheStorePages () {
		Player.LoadLevel (0);
		Player.Frame ("Settings");
		Player.Frame ("Store");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.truckgame", output.ToString ());
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=ExampleStudio", output.ToString ());
	}

	[Fact]
	public void EachLevelButtonShowsLoadingAndLoadsTheLevel () {
		// Entry k names the method behind level k's button, and the spellings must match the
		// menu's method names.
		string[] buttons = { "LevelOne", "LevelTwo", "LevelThree", "LevelFour", "LevelFive", "LevelSix",
			"LevelSeven", "LevelEight", "LevelNine", "LevelTen", "LevelEleven", "LevelTwenlve" };
		for (int n = 1; n <= 12; n++) {
			Player.LoadLevel (0);
			Player.Frame (buttons [n - 1]);
			Assert.Equal (n, MenuManager.LevelNo);
			// The loading screen turns on in the button frame, whose state print comes before that
			// frame's level load.
			Assert.Contains ("loading: on", Since ("scene 0 loads"));
			Assert.NotNull (Get ("LimoCar"));
		}
	}

	[Fact]
	public void SoundAndMusicButtonsToggleTheirSettingsAndLabels () {
		Player.LoadLevel (0);
		AudioSource music = Get ("MenuManager").GetComponent<AudioSource> ();
		Player.Frame ("SoundOnOff");
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.Equal ("Sound Off", Get ("SoundsLabel").GetComponent<UILabel> ().text);
		Player.Frame ("SoundOnOff");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.Equal ("Sound On", Get ("SoundsLabel").GetComponent<UILabel> ().text);
		Player.Frame ("MusicOnOff");
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("Music Off", Get ("MusicLabel").GetComponent<UILabel> ().text);
		Assert.True (music.mute);
		Player.Frame ("MusicOnOff");
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("Music On", Get ("MusicLabel").GetComponent<UILabel> ().text);
		Assert.False (music.mute);
	}

	[Fact]
	public void AdsScriptStartsEveryNetworkAndEachButtonShowsItsAd () {
		Player.LoadLevel (0);
		foreach (string line in new [] { "AdMob shows banner defaultBanner 320x50 at BOTTOM_CENTER", "AdMob loads an interstitial",
			"Unity Ads init", "Heyzap start", "Heyzap fetches", "StartApp init", "StartApp loads", "AppLovin sdk key", "AppLovin init", "AppLovin loads" })
			Assert.Contains ("ad: " + line, output.ToString ());
		string[,] buttons = { { "AdmobInter", "AdMob" }, { "Unity", "Unity Ads" }, { "Heyzap", "Heyzap" }, { "StartApp", "StartApp" }, { "Applovin", "AppLovin" } };
		for (int i = 0; i < 5; i++) {
			// Cleared so each check sees only that button's frame.
			output.GetStringBuilder ().Clear ();
			Player.Frame (buttons [i, 0]);
			Assert.Contains ("ad: " + buttons [i, 1] + " shows", output.ToString ());
		}
		// The output still holds the Applovin frame, in which a new interstitial is loaded after
		// the shown one.
		Assert.Contains ("ad: AppLovin loads", output.ToString ());
	}
}

public class LevelTests : GameTest {

	void Play (string level) {
		Player.LoadLevel (0);
		Player.Frame (level);
	}

	[Fact]
	public void LevelStartsTimeAndShowsEveryAd () {
		// Time is frozen beforehand, so the check below proves the level sets timeScale back to 1.
		Time.timeScale = 0;
		Play ("LevelOne");
		Assert.Equal (1, Time.timeScale);
		string level = Since ("scene 2 loads");
		foreach (string line in new [] { "banner defaultBanner 320x50 at TOP_LEFT", "native banner Native1", "native banner Native2",
			"native banner Native3", "an interstitial" })
			Assert.Contains ("ad: AdMob shows " + line, level);
		Assert.Contains ("ad: Unity Ads init", level);
		Assert.Contains ("ad: AppLovin init", level);
	}

	[Fact]
	public void LevelShowsNoAdsOnceAdsAreUnlocked () {
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		Play ("LevelOne");
		Assert.DoesNotContain ("ad:", Since ("scene 2 loads"));
	}

	[Fact]
	public void AdButtonsShowAndRemoveBanners () {
		Play ("LevelOne");
		string[] expected = { "banner defaultBanner", "native banner Native1", "native banner Native2", "native banner Native3" };
		for (int n = 1; n <= 4; n++) {
			output.GetStringBuilder ().Clear ();
			Player.Frame ("func" + n);
			Assert.Contains ("ad: AdMob shows " + expected [n - 1], output.ToString ());
		}
		output.GetStringBuilder ().Clear ();
		Player.Frame ("func5");
		Assert.Contains ("Native1", output.ToString ());
		Assert.Contains ("Native2", output.ToString ());
		Assert.Contains ("Native3", output.ToString ());
		Player.Frame ("func6");
		Assert.Contains ("ad: AdMob removes native banner defaultNativeBanner", output.ToString ());
	}

	[Fact]
	public void CivilianStandsFacingTheFirstStopAndIsGoneAfterItsTime () {
		Play ("LevelThree");
		GameObject civilian = Get ("Civilian");
		Vector3 start = civilian.transform.position;
		// At timeScale 1, 600 frames are ten seconds, and in that time the civilian has neither
		// moved nor started walking.
		Frames (600);
		Assert.Equal (start, civilian.transform.position);
		Assert.Equal (Quaternion.LookRotation (Get ("BusStop1").transform.position - start), civilian.transform.rotation);
		Assert.False (civilian.GetComponent<Animator> ().GetBool ("walk"));
		// Half a second more, and the civilian has been destroyed.
		Frames (30);
		Assert.Null (Get ("Civilian"));
	}

	[Fact]
	public void CivilianWalksToTheChosenLevelsStopAndLeavesThere () {
		Play ("LevelThree");
		// Set directly on civilianother, so the civilian heads for the stop of the chosen level,
		// here BusStop3.
		civilianother.moveToBusStop = true;
		Frames (200);
		GameObject civilian = Get ("Civilian");
		Assert.Equal (Get ("BusStop3").transform.position, civilian.transform.position);
		Assert.True (civilian.GetComponent<Animator> ().GetBool ("walk"));
		// Touching the car changes nothing. Reaching its stop sets the car's drag to 0 and starts
		// the civilian's removal.
		Player.Frame ("enter Civilian LimoCar");
		Assert.Equal (1, Get ("LimoCar").GetComponent<Rigidbody> ().drag);
		Player.Frame ("enter Civilian BusStop3");
		Assert.Equal (0, Get ("LimoCar").GetComponent<Rigidbody> ().drag);
		// The civilian is still present 10 frames after the enter frame began and gone by 14, so
		// the removal delay lies between those.
		Frames (9);
		Assert.NotNull (Get ("Civilian"));
		Frames (4);
		Assert.Null (Get ("Civilian"));
	}

	[Fact]
	public void TargetChangesOnlyForThePlayer () {
		Play ("LevelOne");
		Renderer target = Get ("Target").GetComponent<Renderer> ();
		// A Civilian entry keeps mat1 and leaves CamStopTarget off. Only the LimoCar, tagged
		// Player, switches the target.
		Player.Frame ("enter Target Civilian");
		Assert.Equal ("mat1", target.material.name);
		Assert.False (TargetTriggered.CamStopTarget);
		Player.Frame ("enter Target LimoCar");
		Assert.Equal ("mat2", target.material.name);
		Assert.True (TargetTriggered.CamStopTarget);
		Assert.Contains ("Enter", output.ToString ());
		CivilianAi.moveToVan = true;
		// A Civilian exit is ignored even with moveToVan set. The car's exit restores mat1 and
		// clears both flags.
		Player.Frame ("exit Target Civilian");
		Assert.Equal ("mat2", target.material.name);
		Player.Frame ("exit Target LimoCar");
		Assert.Equal ("mat1", target.material.name);
		Assert.False (TargetTriggered.CamStopTarget || CivilianAi.moveToVan);
		Assert.Contains ("Exit", output.ToString ());
	}
}
