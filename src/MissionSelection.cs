/*
 * Mission-selection menu: Start publishes this object as Instance and starts or stops Music and
 * Sound from the "music" and "sound" prefs (a missing key counts as 1, on), and each button
 * handler plays a click and loads a scene.
 */
using UnityEngine;

public class MissionSelection : MonoBehaviour {

	GameObject audioSource;
	public AudioClip click;
	public AudioSource Sound;
	public AudioSource Music;

	static MissionSelection instance;

	public static MissionSelection Instance {
		get {
			return instance;
		}
	}

	void Start ()
	{

		instance = this;

		// A stored value other than 0 or 1 matches neither check, so the source is left as it is.
		if(PlayerPrefs.GetInt("music",1)==0 && Music != null)
		{
			Music.Stop();
		}

		if(PlayerPrefs.GetInt("music",1)==1 && Music != null)
		{
			Music.Play();
		}

		if(PlayerPrefs.GetInt("sound",1)==0 && Sound != null)
		{
			Sound.Stop();
		}

		if(PlayerPrefs.GetInt("sound",1)==1 && Sound != null)
		{
			Sound.Play();
		}
	}

	void Update () {

		// audioSource is assigned only here, so Play_Sound relies on at least one Update having
		// run.
		audioSource = GameObject.Find("Click");

	}

	public void Mission1()
	{
		Play_Sound ();
		Application.LoadLevel ("Levels1");
	}

	public void Mission2()
	{
		Play_Sound ();
		Application.LoadLevel ("Levels2");
	}

	public void back()
	{
		Application.LoadLevel ("Store");
		// The click and the BackPress1 call run after the Store load is requested.
		Play_Sound ();

		AdsManager.Instance.BackPress1();
	}

	public void Add()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
		Play_Sound ();	
	}

	public void Play_Sound()
	{
		if (PlayerPrefs.GetInt ("sound",1) == 1) {
			// PlayOneShot plays the click over whatever the source is already playing.
			audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}
	}
}
