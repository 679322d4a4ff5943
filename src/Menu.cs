/*
 * Runs the main menu. Start sets the static instance and adjusts banner ads when an ad manager
 * exists. It then matches the on/off toggle objects and the two AudioSources to the "music" and
 * "sound" preferences, which default to 1 (on). The button handlers switch between the main button
 * group, the exit panel and the settings panel, load scenes, open store pages or request ads, and
 * nearly all of them play a click through Play_Sound. The toggle handlers write 0 or 1 to
 * PlayerPrefs, so the next Start restores the choice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour {
	public GameObject buttons;

	public GameObject exitPanel;
	public GameObject sound_panel;

	public GameObject soundOn;

	public GameObject soundOff;

	public GameObject musicOn;

	public GameObject musicOff;
	public AudioClip click;
	GameObject audioSource;

	public AudioSource Sound;

	public AudioSource Music;

	/// <summary>
	/// Assigned only in Start, so Instance is null until this menu's Start has run.
	/// </summary>
	private static Menu instance;

	public static Menu Instance {
		get {
			return instance;
		}
	}

	void Start () {
		instance = this;
		if (AdsManager.Instance != null) {
			AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
			AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
			AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
			AdsManager.Instance.ShowAdmobSmallBannerTopRight ();
		}

		// Looked up once by name. Play_Sound needs this object to exist and to carry an
		// AudioSource.
		audioSource = GameObject.Find ("Click");

		// Both music checks default to 1, so a first launch shows music on. A stored value other
		// than 0 or 1 matches neither branch and leaves the toggles as placed in the scene.
		if (PlayerPrefs.GetInt ("music", 1) == 0 && Music != null) {
			musicOn.SetActive (false);
			musicOff.SetActive (true);
			Music.Stop ();
		}
		if (PlayerPrefs.GetInt ("music", 1) == 1 && Music != null) {
			musicOn.SetActive (true);
			musicOff.SetActive (false);
			Music.Play ();
		}
		if (PlayerPrefs.GetInt ("sound", 1) == 0 && Sound != null) {
			soundOn.SetActive (false);
			soundOff.SetActive (true);
			Sound.Stop ();
		}
		if (PlayerPrefs.GetInt ("sound", 1) == 1 && Sound != null) {
			soundOn.SetActive (true);
			soundOff.SetActive (false);
			Sound.Play ();
		}
	}

	/// <summary>
	/// The Escape key opens the same exit prompt as exited().
	/// </summary>
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			exitPanel.SetActive (true);
			buttons.SetActive (false);
			Play_Sound ();
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Quit);

		}
	}
	public void exited () {
		exitPanel.SetActive (true);
		buttons.SetActive (false);
		Play_Sound ();
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Quit);
	}

	public void yes () {
		Application.Quit ();
		Play_Sound ();
	}

	public void no () {
		buttons.SetActive (true);
		exitPanel.SetActive (false);
		Play_Sound ();
	}

	public void play () {
		SceneManager.LoadScene ("Store");
		Play_Sound ();
	}

	public void more () {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		Play_Sound ();
	}

	public void rate () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		Play_Sound ();
	}

	public void Store () {
		SceneManager.LoadScene ("Store");
		Play_Sound ();
	}

	public void Add () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.othergame");
		Play_Sound ();
	}

	public void Map () {
		Play_Sound ();
		SceneManager.LoadScene ("MissionSelection");
	}

	public void Setting () {
		Play_Sound ();
		sound_panel.SetActive (true);
		buttons.SetActive (false);
		exitPanel.SetActive (false);
	}

	public void Back () {
		Play_Sound ();

		sound_panel.SetActive (false);
		buttons.SetActive (true);
		AdsManager.Instance.BackPress1 ();
	}

	public void Rewarded_watch () {

		Play_Sound ();
		AdsManager.Instance.Vunglerewarded ();
	}

	/// <summary>
	/// Despite the name, this hides soundOn, shows soundOff, stores 0 and stops Sound, so it turns
	/// sound off. Its click still plays because Play_Sound runs before the 0 is written.
	/// </summary>
	public void Sound_On () {

		Play_Sound ();
		soundOn.SetActive (false);
		soundOff.SetActive (true);
		PlayerPrefs.SetInt ("sound", 0);
		Sound.Stop ();
	}

	public void Sound_Off () {

		Play_Sound ();
		soundOn.SetActive (true);
		soundOff.SetActive (false);
		Sound.Play ();
		PlayerPrefs.SetInt ("sound", 1);
	}

	/// <summary>
	/// Mirrors Sound_On: it stores 0 and stops Music.
	/// </summary>
	public void Music_On () {

		Play_Sound ();
		musicOn.SetActive (false);
		musicOff.SetActive (true);
		PlayerPrefs.SetInt ("music", 0);
		Music.Stop ();
	}

	public void Music_Off () {

		Play_Sound ();
		musicOn.SetActive (true);
		musicOff.SetActive (false);
		Music.Play ();
		PlayerPrefs.SetInt ("music", 1);
	}

	/// <summary>
	/// The preference is read on every call, so a toggle takes effect on the very next click.
	/// </summary>
	public void Play_Sound () {
		if (PlayerPrefs.GetInt ("sound", 1) == 1) {
			audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}
	}
}
