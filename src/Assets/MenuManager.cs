/*
 * Runs the main menu. Start sets the sound and music prefs to "True" or "False", starts the
 * attached AudioSource and looks up the panels, level buttons and lock icons by name. Each frame,
 * Update shows one panel chosen from the isSetting, isEscape and isLevelS flags. For levels 2–12
 * it also shows either the level button or its lock, depending on whether PlayerPrefs holds 1
 * under "L2".."L12". The public handlers flip those flags, toggle sound and music, open store
 * pages or quit. The level handlers store the chosen level in static LevelNo, which civilianother
 * reads after scene index 2 loads.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {

	/// <summary>
	/// Panels found by name in Start; Update switches them so that only one is active per frame.
	/// </summary>
	GameObject Menu;
	GameObject Setting;
	GameObject Escape;
	GameObject LevelS;

	public UILabel SoundsLabel;
	public UILabel MusicLabel;

	public GameObject loading;

	/// <summary>
	/// Level buttons found by name; L1 has no lock and Update never toggles it, so it keeps
	/// whatever state the scene gives it.
	/// </summary>
	GameObject L1;
	GameObject L2;
	GameObject L3;
	GameObject L4;
	GameObject L5;
	GameObject L6;
	GameObject L7;
	GameObject L8;
	GameObject L9;
	GameObject L10;
	GameObject L11;
	GameObject L12;

	/// <summary>
	/// Lock icons for levels 2–12; each one is active exactly when its matching L button is
	/// inactive.
	/// </summary>
	GameObject Lock2;
	GameObject Lock3;
	GameObject Lock4;
	GameObject Lock5;
	GameObject Lock6;
	GameObject Lock7;
	GameObject Lock8;
	GameObject Lock9;
	GameObject Lock10;
	GameObject Lock11;
	GameObject Lock12;


	/// <summary>
	/// Panel flags read by Update; when none is set, the main Menu panel is shown.
	/// </summary>
	bool isSetting;
	bool isEscape;
	bool isLevelS;
	/// <summary>
	/// Chosen level, 1–12, written by the Level handlers just before the scene load; being static,
	/// it outlives the scene change so the next scene's scripts can read it.
	/// </summary>
	public static int LevelNo;

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource> ().Play ();
		// Any value other than "False", including an unset key, becomes "True", so later checks
		// only ever meet these two strings.
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");		
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");		
		}
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");		
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");		
		}

		// GameObject.Find returns only active objects, so every panel, button and lock must be
		// active when the scene starts; Update dereferences all of them each frame.
		Menu=GameObject.Find("Menu");
		Setting=GameObject.Find("Setting");
		Escape=GameObject.Find("Escape");
		LevelS = GameObject.Find ("LevelS");

		L1 = GameObject.Find ("L1");
		L2 = GameObject.Find ("L2");
		L3 = GameObject.Find ("L3");
		L4 = GameObject.Find ("L4");
		L5 = GameObject.Find ("L5");
		L6 = GameObject.Find ("L6");
		L7 = GameObject.Find ("L7");
		L8 = GameObject.Find ("L8");
		L9 = GameObject.Find ("L9");
		L10 = GameObject.Find ("L10");
		L11 = GameObject.Find ("L11");
		L12 = GameObject.Find ("L12");

		Lock2 = GameObject.Find ("Lock2");
		Lock3 = GameObject.Find ("Lock3");
		Lock4 = GameObject.Find ("Lock4");
		Lock5 = GameObject.Find ("Lock5");
		Lock6 = GameObject.Find ("Lock6");
		Lock7 = GameObject.Find ("Lock7");
		Lock8 = GameObject.Find ("Lock8");
		Lock9 = GameObject.Find ("Lock9");
		Lock10 = GameObject.Find ("Lock10");
		Lock11 = GameObject.Find ("Lock11");
		Lock12 = GameObject.Find ("Lock12");
	}

	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so isEscape is set and the menu
		// AudioSource muted for as long as Escape is down; No clears the flag again.
		if (Input.GetKey (KeyCode.Escape)) {
			isEscape = true;

			if(PlayerPrefs.GetString("MusicOn")=="True"){
				this.gameObject.GetComponent<AudioSource>().mute=true;
			}
			else if(PlayerPrefs.GetString("MusicOn")=="False"){
				this.gameObject.GetComponent<AudioSource>().mute=true;
			}
		}

		// Priority is menu when no flag is set, then settings, then escape, then level select; if
		// several flags are true, only the first matching branch applies.
		if (!isSetting && !isEscape && !isLevelS) {
			Menu.gameObject.SetActive (true);
			LevelS.gameObject.SetActive (false);
			Setting.gameObject.SetActive (false);		
			Escape.gameObject.SetActive (false);
		} else if (isSetting) {
			Menu.gameObject.SetActive (false);
			LevelS.gameObject.SetActive (false);
			Setting.gameObject.SetActive (true);
			Escape.gameObject.SetActive (false);
		} else if (isEscape) {
			Menu.gameObject.SetActive (false);
			LevelS.gameObject.SetActive (false);
			Setting.gameObject.SetActive (false);
			Escape.gameObject.SetActive (true);
		} else if (isLevelS) {
			Menu.gameObject.SetActive (false);
			LevelS.gameObject.SetActive (true);
			Setting.gameObject.SetActive (false);
			Escape.gameObject.SetActive (false);
		}

		// GetInt returns 0 for a key that was never saved, so a level counts as unlocked only once
		// 1 is stored under its key; e.g. L2=1 shows L2 and hides Lock2, any other value does the
		// reverse. The same pattern runs through L12.
		if (PlayerPrefs.GetInt ("L2") == 1) {
			L2.gameObject.SetActive (true);
			Lock2.gameObject.SetActive (false);
		} else {
			L2.gameObject.SetActive (false);
			Lock2.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("L3") == 1) {
			L3.gameObject.SetActive (true);
			Lock3.gameObject.SetActive (false);
		} else {
			Lock3.gameObject.SetActive (true);
			L3.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("L4") == 1) {
			L4.gameObject.SetActive (true);
			Lock4.gameObject.SetActive (false);
		} else {
			Lock4.gameObject.SetActive (true);
			L4.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("L5") == 1) {
			L5.gameObject.SetActive (true);
			Lock5.gameObject.SetActive (false);
		} else {
			Lock5.gameObject.SetActive (true);
			L5.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("L6") == 1) {
			L6.gameObject.SetActive (true);
			Lock6.gameObject.SetActive (false);
		} else {
			Lock6.gameObject.SetActive (true);
			L6.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("L7") == 1) {
			L7.gameObject.SetActive (true);
			Lock7.gameObject.SetActive (false);
		} else {
			L7.gameObject.SetActive (false);
			Lock7.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("L8") == 1) {
			L8.gameObject.SetActive (true);
			Lock8.gameObject.SetActive (false);
		} else {
			Lock8.gameObject.SetActive (true);
			L8.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("L9") == 1) {
			L9.gameObject.SetActive (true);
			Lock9.gameObject.SetActive (false);
		} else {
			Lock9.gameObject.SetActive (true);
			L9.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("L10") == 1) {
			L10.gameObject.SetActive (true);
			Lock10.gameObject.SetActive (false);
		} else {
			Lock10.gameObject.SetActive (true);
			L10.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("L11") == 1) {
			L11.gameObject.SetActive (true);
			Lock11.gameObject.SetActive (false);
		} else {
			Lock11.gameObject.SetActive (true);
			L11.gameObject.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("L12") == 1) {
			L12.gameObject.SetActive (true);
			Lock12.gameObject.SetActive (false);
		} else {
			Lock12.gameObject.SetActive (true);
			L12.gameObject.SetActive (false);
		}
	}

	public void Play(){
		// Removes the native ad placement with this name before the level-select panel appears;
		// the flag takes effect on the next Update.
		admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");
		isLevelS = true;
	}	

	//settings function is created instead of feedback to open play store link for the game
	public void Settings()
	{
		// Hands the store URL to the platform; no menu flag or panel changes here.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truckgame");
	}	

	public void Back(){ 
		// Clearing isLevelS lets Update fall back to the main Menu panel on the next frame when no
		// other flag is set.
		if (isSetting) {
		} else if (isLevelS) {
			isLevelS = false;
		}
	}

	public void SoundOnOff(){
		//called when sound button is pressed from setting panel
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			// Unlike MusicOnOff, no AudioSource is touched here; only the stored pref and the
			// label change.
			PlayerPrefs.SetString ("SoundOn", "False");
			SoundsLabel.text = "Sound Off";
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			SoundsLabel.text = "Sound On";
		}
	}

	public void MusicOnOff(){
		//called when music button is pressed from setting panel
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			PlayerPrefs.SetString ("MusicOn", "False");
			MusicLabel.text = "Music Off";
			// Mutes this object's AudioSource at once, so the change is heard without reloading
			// the scene.
			GetComponent<AudioSource> ().mute = true;
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			MusicLabel.text = "Music On";
			GetComponent<AudioSource> ().mute = false;
		}
	}

	public void Store(){
		//function called to redirect to developers play store page
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}

	public void Yes(){
		//closes application when yes button is pressed on exit page
		Application.Quit();
	}

	public void No(){
		//function called when no button is pressed from Escape panel
		isEscape = false;
		// Unmutes only when music is enabled, so a player who turned music off stays muted after
		// leaving the exit prompt.
		if(PlayerPrefs.GetString("MusicOn")=="True"){
			this.gameObject.GetComponent<AudioSource>().mute=false;
		}
	}

	public void LevelOne(){
		// Every Level handler keeps this order: set LevelNo, show the loading overlay, then load
		// build index 2. LevelNo has to be set before the load so that the next scene reads the
		// right level.
		LevelNo = 1;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelTwo(){
		LevelNo = 2;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelThree(){
		LevelNo = 3;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelFour(){
		LevelNo = 4;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelFive(){
		LevelNo = 5;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelSix(){
		LevelNo = 6;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelSeven(){
		LevelNo = 7;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelEight(){
		LevelNo = 8;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelNine(){
		LevelNo = 9;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelTen(){
		LevelNo = 10;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelEleven(){
		LevelNo = 11;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}

	public void LevelTwenlve(){
		// Same steps with LevelNo 12, the highest value civilianother maps to a bus stop.
		LevelNo = 12;
		loading.SetActive (true);
		Application.LoadLevel(2);
	}
}
