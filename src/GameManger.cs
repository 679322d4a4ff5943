/*
 * Runs one level of a shooter scene. Start reads LevelSelection.LevelNo, places the object tagged
 * Player at a fixed position and yaw for that level, activates the matching lvN object, and sets
 * Gun.Clip along with the totals shown on screen. Every frame, Update counts the objects tagged
 * Enemy, refreshes the counters and the health bar, and picks a win or a loss. A win starts the
 * complete coroutine, writes a level flag to PlayerPrefs and adds that level's reward to the
 * stored totals. A loss goes from checker to the failed coroutine, which shows the fail panel and
 * sets Time.timeScale to 0. Public button handlers load scenes, pause or resume by swapping the
 * player for an extra camera, and play a click sound.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameManger : MonoBehaviour
{

	private Rigidbody player;
	/// <summary>
	/// Awake replaces this public value with the object tagged Player, so whatever is assigned in
	/// the inspector is overwritten before Start moves and turns it.
	/// </summary>
	public GameObject player2;
	public AudioClip click;
	/// <summary>
	/// Update looks this up by the name "Click" every frame, and Play_Sound reads its AudioSource,
	/// so Play_Sound only works once Update has run at least once.
	/// </summary>
	GameObject audioSource;

	/// <summary>
	/// Refilled each frame by Update; its length is the live enemy count that drives both the win
	/// and the loss checks.
	/// </summary>
	private GameObject[] enemies;

	public Text remainingEnemy,totalEnemyText;
	public Text RemaingBullets,TotleBullets;
	/// <summary>
	/// Fraction of health, from 1 (full) to 0 (empty), copied into the Health image fill each
	/// frame. It is static, so it outlives a scene load, and Start resets it to 1.
	/// </summary>
	public static float health = 1.0f;

	/// <summary>
	/// coins, gold and cash hold the reward for the last level paid out. The three prefabScorer
	/// fields hold the running totals stored under the PlayerPrefs keys Totalcoin, Totalcash and
	/// Totalgold.
	/// </summary>
	public static int gold;
	public static int prefabScorercoins;
	public static int  prefabScorercash;
	public static int prefabScorergold;


	public static int coins;
	public static int cash;
	public Image Health;


	/// <summary>
	/// Gate that lets the reward be paid only once per scene load: Start sets it true and the
	/// payout clears it.
	/// </summary>
	private bool score;


	public GameObject
	
	 uiButtons ;
	public GameObject extraCam;
	public GameObject myPlayer;

	/// <summary>
	/// One object per level, lv1 to lv30. Start activates only the one whose number equals
	/// LevelSelection.LevelNo.
	/// </summary>
	public GameObject lv1;
	public GameObject lv2;
	public GameObject lv3;
	public GameObject lv4;
	public GameObject lv5;
	public GameObject lv6;
	public GameObject lv7;
	public GameObject lv8;
	public GameObject lv9;
	public GameObject lv10;
	public GameObject lv11;
	public GameObject lv12;
	public GameObject lv13;
	public GameObject lv14;
	public GameObject lv15;
	public GameObject lv16;
	public GameObject lv17;
	public GameObject lv18;
	public GameObject lv19;
	public GameObject lv20;

	public GameObject lv21;
	public GameObject lv22;
	public GameObject lv23;
	public GameObject lv24;
	public GameObject lv25;
	public GameObject lv26;
	public GameObject lv27;
	public GameObject lv28;
	public GameObject lv29;
	public GameObject lv30;


	/// <summary>
	/// Update keeps these two panels from staying up together, and completePanel takes priority.
	/// </summary>
	public GameObject completePanel;
	public GameObject failPanel;
	public GameObject pasuePanel;

	/// <summary>
	/// Set by the win branches in Update and consumed and cleared later in the same Update call.
	/// </summary>
	bool lvComplete = false;

	public AudioSource Sound;
	public AudioSource Music;

	/// <summary>
	/// Shared by failed and complete so that only one of them requests an ad per scene load; Start
	/// sets it back to true.
	/// </summary>
	private bool add = true;
	/// <summary>
	/// Assigned in Start, not Awake, so Instance is still null for code that reads it before this
	/// component's Start has run.
	/// </summary>
	private static GameManger instance;

	public static GameManger Instance {
		get {
			return instance;
		}
	}

	/// <summary>
	/// Both lookups need an object tagged Player with a Rigidbody. If none is found,
	/// FindGameObjectWithTag returns null and the GetComponent call throws.
	/// </summary>
	void Awake() {
		player2 = GameObject.FindGameObjectWithTag ("Player");
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody>();
	}

	// Use this for initialization
	void Start () {
		instance = this;

		// The implicit bool test on the Unity object skips all banner calls when no AdsManager
		// instance exists.
		if (AdsManager.Instance) {
			AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
			AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
			AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
			AdsManager.Instance.ShowAdmobSmallBannerTopRight ();
		}
		
		// Both prefs default to 1, so a missing key counts as on. A stored value other than 0 or 1
		// leaves that source as it is.
		if (PlayerPrefs.GetInt ("music", 1) == 0 && Music != null) {
			Music.Stop ();
		}
		if (PlayerPrefs.GetInt ("music", 1) == 1 && Music != null) {
			Music.Play ();
		}
		if (PlayerPrefs.GetInt ("sound", 1) == 0 && Sound != null) {
			Sound.Stop ();
		}
		if (PlayerPrefs.GetInt ("sound", 1) == 1 && Sound != null) {
			Sound.Play ();
		}

		// Resets per-load state. Time.timeScale is global and outlives scene loads, and failed
		// sets it to 0, so this line is what unfreezes a level reached through restart.
		score = true;
		health = 1f;


		add = true;

		Time.timeScale = 1f;


		// Each level block sets the same four things: spawn position, yaw, the active level
		// object, and the bullet count shown and loaded into Gun.Clip. The angle starts from this
		// manager's own rotation, not the player's, and only its y component is replaced. Level 1
		// puts the player at (11.92, 2.26, 109.89) facing yaw 90 with 3 enemies and 10 bullets.
		if (LevelSelection.LevelNo == 1) {
			player2.transform.position = new Vector3(11.92f,2.26f,109.8916f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 90.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv1.SetActive (true);
			// Levels 1 to 3 put "/ " in front of the totals; from level 4 on, the text is the bare
			// number.
			totalEnemyText.text = "/ "+3.ToString ();
			TotleBullets.text = "/ "+10.ToString ();
			// Gun.Clip is the live bullet count that Update compares against zero, so it must
			// match the total written just above.
			Gun.Clip = 10;
		}

		if (LevelSelection.LevelNo == 2) {
			player2.transform.position = new Vector3(1.13f,2.34f,131.01f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 90.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv2.SetActive (true);
			totalEnemyText.text = "/ "+4.ToString ();
			TotleBullets.text = "/ "+20.ToString ();
			Gun.Clip = 20;
		}
		if (LevelSelection.LevelNo == 3) {
			player2.transform.position = new Vector3(-20.89512f,2.21f,127.6396f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 40.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv3.SetActive (true);
			totalEnemyText.text = "/ "+7.ToString ();
			TotleBullets.text = "/ "+30.ToString ();
			Gun.Clip = 30;
		}

		if (LevelSelection.LevelNo == 4) {
			player2.transform.position = new Vector3(40.47f,2.23f,48.39941f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 0.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv4.SetActive (true);
			// Joining string.Empty with the number gives the same text as ToString alone.
			totalEnemyText.text = string.Empty+7.ToString ();
			TotleBullets.text = string.Empty+35.ToString ();
			Gun.Clip = 35;
		}

		if (LevelSelection.LevelNo == 5) {
			player2.transform.position = new Vector3(12.16708f,2.26f,-33.32982f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 0.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv5.SetActive (true);
			totalEnemyText.text = string.Empty+8.ToString ();
			TotleBullets.text = string.Empty+40.ToString ();
			Gun.Clip = 40;
		}

		if (LevelSelection.LevelNo == 6) {
			// Levels 6 and 7 share this spawn point and differ only in yaw, enemy total and bullet
			// count.
			player2.transform.position = new Vector3(1.037041f,-9.778f,39.35216f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 40.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv6.SetActive (true);
			totalEnemyText.text = string.Empty+9.ToString ();
			TotleBullets.text = string.Empty+55.ToString ();
			Gun.Clip = 55;
		}

		if (LevelSelection.LevelNo == 7) {
			player2.transform.position = new Vector3(1.037041f,-9.778f,39.35216f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -45.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv7.SetActive (true);
			totalEnemyText.text = string.Empty+12.ToString ();
			TotleBullets.text = string.Empty+45.ToString ();
			Gun.Clip = 45;
		}

		if (LevelSelection.LevelNo == 8) {
			player2.transform.position = new Vector3(-28.02462f,-4.13f,-14.08f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 20.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv8.SetActive (true);
			totalEnemyText.text = string.Empty+13.ToString ();
			TotleBullets.text = string.Empty+55.ToString ();
			Gun.Clip = 55;
		}

		if (LevelSelection.LevelNo == 9) {
			player2.transform.position = new Vector3(-10.74f,-9.73f,3.526888f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -50.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv9.SetActive (true);
			totalEnemyText.text = string.Empty+13.ToString ();
			TotleBullets.text = string.Empty+60.ToString ();
			Gun.Clip = 60;
		}

		if (LevelSelection.LevelNo == 10) {
			player2.transform.position = new Vector3(-11.22553f,3.84f,-59.23f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 100.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv10.SetActive (true);
			totalEnemyText.text = string.Empty+14.ToString ();
			TotleBullets.text = string.Empty+55.ToString ();
			Gun.Clip = 55;
		}

		if (LevelSelection.LevelNo == 11) {
			player2.transform.position = new Vector3(-19.63435f,1.51f,14.78069f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 90.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv11.SetActive (true);
			totalEnemyText.text = string.Empty+3.ToString ();
			TotleBullets.text = string.Empty+10.ToString ();
			Gun.Clip = 10;
		}
		if (LevelSelection.LevelNo == 12) {
			player2.transform.position = new Vector3(-19.63f,1.51f,-3.87f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 150.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv12.SetActive (true);
			totalEnemyText.text = string.Empty+4.ToString ();
			TotleBullets.text = string.Empty+20.ToString ();
			Gun.Clip = 20;
		}

		if (LevelSelection.LevelNo == 13) {
			player2.transform.position = new Vector3(-29.67463f,1.23f,-25.50673f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 120.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv13.SetActive (true);
			totalEnemyText.text = string.Empty+5.ToString ();
			TotleBullets.text = string.Empty+30.ToString ();
			Gun.Clip = 30;
		}
		if (LevelSelection.LevelNo == 14) {
			player2.transform.position = new Vector3(4.947704f,1.42f,-40.66f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 0.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv14.SetActive (true);
			totalEnemyText.text = string.Empty+5.ToString ();
			TotleBullets.text = string.Empty+25.ToString ();
			Gun.Clip = 25;
		}

		if (LevelSelection.LevelNo == 15) {
			player2.transform.position = new Vector3(7.53f,11.67f,-7.446346f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -40.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv15.SetActive (true);
			totalEnemyText.text = string.Empty+6.ToString ();
			TotleBullets.text = string.Empty+35.ToString ();
			Gun.Clip = 35;
		}
		if (LevelSelection.LevelNo == 16) {
			player2.transform.position = new Vector3(-22.6f,13.84f,-14.72f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 0.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv16.SetActive (true);
			totalEnemyText.text = string.Empty+6.ToString ();
			TotleBullets.text = string.Empty+42.ToString ();
			Gun.Clip = 42;
		}

		if (LevelSelection.LevelNo == 17) {
			player2.transform.position = new Vector3(-41.57f,1.41f,0.9134128f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 50.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv17.SetActive (true);
			totalEnemyText.text = string.Empty+9.ToString ();
			TotleBullets.text = string.Empty+30.ToString ();
			Gun.Clip = 30;
		}
		if (LevelSelection.LevelNo == 18) {
			player2.transform.position = new Vector3(-33.43994f,9.81f,12.92288f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -30.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv18.SetActive (true);
			totalEnemyText.text = string.Empty+13.ToString ();
			TotleBullets.text = string.Empty+50.ToString ();
			Gun.Clip = 50;
		}

		if (LevelSelection.LevelNo == 19) {
			player2.transform.position = new Vector3(1.260593f,2.227583f,17.33234f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 100f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv19.SetActive (true);
			totalEnemyText.text = string.Empty+14.ToString ();
			TotleBullets.text = string.Empty+55.ToString ();
			Gun.Clip = 55;
		}

		if (LevelSelection.LevelNo == 20) {
			player2.transform.position = new Vector3(-38.66034f,1.25f,-27.35618f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = 90f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv20.SetActive (true);
			totalEnemyText.text = string.Empty+14.ToString ();
			TotleBullets.text = string.Empty+60.ToString ();
			Gun.Clip = 60;
		}

		if (LevelSelection.LevelNo == 21) {
			// Quaternion.Euler accepts angles outside 0 to 360. A yaw of -533.72 is the same
			// heading as 186.28 (-533.72 + 720), and levels 21 and 26 both use this spawn and
			// heading.
			player2.transform.position = new Vector3(291.2f,125.18f,-171.1f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -533.72f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv21.SetActive (true);
			totalEnemyText.text = string.Empty+40.ToString ();
			TotleBullets.text = string.Empty+44.ToString ();
			Gun.Clip = 44;
		}
		if (LevelSelection.LevelNo == 22) {
			player2.transform.position = new Vector3(164.42f,128.89f,-141.84f);
			Vector3 angle = transform.rotation.eulerAngles;
			// Levels 22 and 29 share this spawn, and levels 23 and 28 share the next one; each
			// pair differs only in enemy and bullet counts.
			angle.y = -220.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv22.SetActive (true);
			totalEnemyText.text = string.Empty+20.ToString ();
			TotleBullets.text = string.Empty+32.ToString ();
			Gun.Clip = 32;
		}

		if (LevelSelection.LevelNo == 23) {
			player2.transform.position = new Vector3(308.03f,127.55f,-191.33f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -220.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv23.SetActive (true);
			totalEnemyText.text = string.Empty+36.ToString ();
			TotleBullets.text = string.Empty+42.ToString ();
			Gun.Clip = 42;
		}
		if (LevelSelection.LevelNo == 24) {
			player2.transform.position = new Vector3(241.027f,127.547f,-121.68f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -179.87f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv24.SetActive (true);
			totalEnemyText.text = string.Empty+21.ToString ();
			TotleBullets.text = string.Empty+28.ToString ();
			Gun.Clip = 28;
		}
		if (LevelSelection.LevelNo == 25) {
			player2.transform.position = new Vector3(295.52f,125.26f,-162.35f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -420.87f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv25.SetActive (true);
			totalEnemyText.text = string.Empty+31.ToString ();
			TotleBullets.text = string.Empty+37.ToString ();
			Gun.Clip = 37;
		}

		if (LevelSelection.LevelNo == 26) {
			player2.transform.position = new Vector3(291.2f,125.18f,-171.1f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -533.72f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv26.SetActive (true);
			totalEnemyText.text = string.Empty+40.ToString ();
			TotleBullets.text = string.Empty+48.ToString ();
			Gun.Clip = 48;
		}
		if (LevelSelection.LevelNo == 27) {
			player2.transform.position = new Vector3(297.05f,125.18f,-164.88f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -450f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv27.SetActive (true);
			totalEnemyText.text = string.Empty+30.ToString ();
			TotleBullets.text = string.Empty+36.ToString ();
			Gun.Clip = 36;
		}

		if (LevelSelection.LevelNo == 28) {
			player2.transform.position = new Vector3(308.03f,127.55f,-191.33f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -220.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv28.SetActive (true);
			totalEnemyText.text = string.Empty+36.ToString ();
			TotleBullets.text = string.Empty+42.ToString ();
			Gun.Clip = 42;
		}

		if (LevelSelection.LevelNo == 29) {
			player2.transform.position = new Vector3(164.42f,128.89f,-141.84f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -220.0f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv29.SetActive (true);
			totalEnemyText.text = string.Empty+20.ToString ();
			TotleBullets.text = string.Empty+24.ToString ();
			Gun.Clip = 24;
		}
		
		if (LevelSelection.LevelNo == 30) {
			player2.transform.position = new Vector3(162.63f,127.03f,-267.79f);
			Vector3 angle = transform.rotation.eulerAngles;
			angle.y = -179.87f;
			player2.transform.rotation = Quaternion.Euler (angle);
			lv30.SetActive (true);
			totalEnemyText.text = string.Empty+27.ToString ();
			TotleBullets.text = string.Empty+28.ToString ();
			Gun.Clip = 28;
		}

		
	}
	/// <summary>
	/// Each call takes 0.0001 off, so about 10,000 calls empty a full bar. Image clamps fillAmount
	/// to 0–1, so once health goes below zero the bar reads exactly 0, which is the value the
	/// health-loss check in Update tests.
	/// </summary>
	public static void Damage() {
		health= health-0.0001f;
		abc ();
	}
	static void abc()
	{
	}

	// Update is called once per frame
	void Update () {
		// Refreshed every frame, so the click source is found again after each scene load.
		audioSource = GameObject.Find ("Click");
		print (GunSeletion.Guncounter);

		// Reloading the totals every frame means the payout below adds to what is stored on disk.
		// A missing key reads as 0.
		prefabScorercoins = PlayerPrefs.GetInt ("Totalcoin");
		prefabScorercash = PlayerPrefs.GetInt ("Totalcash");
		prefabScorergold = PlayerPrefs.GetInt ("Totalgold");
		// This assignment must come before the loss checks below, because they read fillAmount
		// rather than health.
		Health.fillAmount = health;

		// FindGameObjectsWithTag returns only active objects, so enemies under the inactive lvN
		// objects are never counted.
		enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		remainingEnemy.text = string.Empty + enemies.Length.ToString ();
		RemaingBullets.text = string.Empty + Gun.Clip.ToString ();
		print (enemies.Length);

		// Win: every enemy gone with at least one bullet left. Gameplay input is hidden, the extra
		// camera replaces the player, and the completion panel follows after the coroutine's
		// half-second wait.
		if (enemies.Length == 0 && Gun.Clip >= 1) {

		
	
			uiButtons.SetActive (false);
			extraCam.SetActive (true);
			myPlayer.SetActive (false);

			StartCoroutine (complete());

			lvComplete = true;
		}	

	

		// Loss by ammo: no bullets, enemies left, health above zero. checker fires after 1 second
		// and failed waits 2 more, so the fail panel appears about 3 seconds after the last shot.
		if (Gun.Clip == 0 && enemies.Length >= 1 && (Health.fillAmount > 0)) {

			Invoke ("checker", 1);


		}

		// Loss by health: bullets left but the bar is at exactly 0, which the clamped fillAmount
		// reaches as soon as health drops to zero or below.
		if (Gun.Clip > 0 && enemies.Length >= 1 && (Health.fillAmount == 0)) {

			Invoke ("checker", 1);


		}	
		// The last bullet killed the last enemy, which also counts as a win. Here only the buttons
		// are hidden, and complete swaps in the extra camera.
		if (Gun.Clip == 0 && enemies.Length == 0 ) {

			uiButtons.SetActive (false);

			lvComplete = true;
			StartCoroutine (complete ());
		}
		
		
		

		// If both panels are active, this branch hides the fail panel first, so the check after it
		// no longer fires and the completion panel stays.
		if (completePanel.activeInHierarchy) {
			
			failPanel.SetActive (false);
			
			
		}		
		if (failPanel.activeInHierarchy) {
			completePanel.SetActive (false);	
			
		}

		// Marks the current level by writing 1 under the key "lv" plus its number, for levels 1
		// through 29, then pays the reward.
		if (lvComplete)
			
			{
				if (LevelSelection.LevelNo == 1) {


					PlayerPrefs.SetInt ("lv1", 1);
				} 
				if (LevelSelection.LevelNo == 2) {


					PlayerPrefs.SetInt ("lv2", 1);
				}
				if (LevelSelection.LevelNo == 3) {


					PlayerPrefs.SetInt ("lv3", 1);
				}
				if (LevelSelection.LevelNo == 4) {


					PlayerPrefs.SetInt ("lv4", 1);
				}
				if (LevelSelection.LevelNo == 5) {


					PlayerPrefs.SetInt ("lv5", 1);
				}
				if (LevelSelection.LevelNo == 6) {


					PlayerPrefs.SetInt ("lv6", 1);
				}
				if (LevelSelection.LevelNo == 7) {


					PlayerPrefs.SetInt ("lv7", 1);
				}
				if (LevelSelection.LevelNo == 8) {


					PlayerPrefs.SetInt ("lv8", 1);
				}
				if (LevelSelection.LevelNo == 9) {


					PlayerPrefs.SetInt ("lv9", 1);
				}
				if (LevelSelection.LevelNo == 10) {


					PlayerPrefs.SetInt ("lv10", 1);
				}
				if (LevelSelection.LevelNo == 11) {


					PlayerPrefs.SetInt ("lv11", 1);
				}
				if (LevelSelection.LevelNo == 12) {


					PlayerPrefs.SetInt ("lv12", 1);
				} 
				if (LevelSelection.LevelNo == 13) {


					PlayerPrefs.SetInt ("lv13", 1);
				}
				if (LevelSelection.LevelNo == 14) {


					PlayerPrefs.SetInt ("lv14", 1);
				}
				if (LevelSelection.LevelNo == 15) {


					PlayerPrefs.SetInt ("lv15", 1);
				}
				if (LevelSelection.LevelNo == 16) {


					PlayerPrefs.SetInt ("lv16", 1);
				}
				if (LevelSelection.LevelNo == 17) {


					PlayerPrefs.SetInt ("lv17", 1);
				}
				if (LevelSelection.LevelNo == 18) {


					PlayerPrefs.SetInt ("lv18", 1);
				}
				if (LevelSelection.LevelNo == 19) {


					PlayerPrefs.SetInt ("lv19", 1);
				}
				if (LevelSelection.LevelNo == 20) {


					PlayerPrefs.SetInt ("lv20", 1);
				}
				if (LevelSelection.LevelNo == 21) {


					PlayerPrefs.SetInt ("lv21", 1);
				} 

				if (LevelSelection.LevelNo == 22) {


					PlayerPrefs.SetInt ("lv22", 1);
				}
				if (LevelSelection.LevelNo == 23) {


					PlayerPrefs.SetInt ("lv23", 1);
				}
				if (LevelSelection.LevelNo == 24) {


					PlayerPrefs.SetInt ("lv24", 1);
				} if (LevelSelection.LevelNo == 25) {


					PlayerPrefs.SetInt ("lv25", 1);
				}
				if (LevelSelection.LevelNo == 26) {


					PlayerPrefs.SetInt ("lv26", 1);
				} 
				if (LevelSelection.LevelNo == 27) {


					PlayerPrefs.SetInt ("lv27", 1);
				}
				if (LevelSelection.LevelNo == 28) {


					PlayerPrefs.SetInt ("lv28", 1);
				}
				if (LevelSelection.LevelNo == 29) {


					PlayerPrefs.SetInt ("lv29", 1);
				}


				// Levels 1 to 10 pay rising rewards, from 100 coins, 20 gold and 30 cash up to
				// 500, 110 and 120. Levels 11 to 20 and 21 to 30 repeat that table, so a level
				// from 11 to 30 pays like level ((n - 1) % 10) + 1. For example, level 23 pays 150
				// coins, 40 gold and 50 cash, the same as level 3. For any other LevelNo, the
				// static reward fields keep whatever values they last held.
				if (score) {


					if (LevelSelection.LevelNo == 1) {
						coins = 100;
						gold = 20;
						cash = 30;
					} else if (LevelSelection.LevelNo == 2) {
						coins = 120;
						gold = 30;
						cash = 40;
					
					} else if (LevelSelection.LevelNo == 3) {
						coins = 150;
						gold = 40;
						cash = 50;
					
					} else if (LevelSelection.LevelNo == 4) {
						coins = 200;
						gold = 50;
						cash = 60;
					
					} else if (LevelSelection.LevelNo == 5) {
						coins = 250;
						gold = 60;
						cash = 70;
					
					} else if (LevelSelection.LevelNo == 6) {
						coins = 300;
						gold = 70;
						cash = 80;
					
					} else if (LevelSelection.LevelNo == 7) {
						coins = 350;
						gold = 80;
						cash = 90;
					
					} else if (LevelSelection.LevelNo == 8) {
						coins = 400;
						gold = 90;
						cash = 100;
					
					} else if (LevelSelection.LevelNo == 9) {
						coins = 450;
						gold = 100;
						cash = 110;
					
					} else if (LevelSelection.LevelNo == 10) {
						coins = 500;
						gold = 110;
						cash = 120;
					
					}
					
					else if (LevelSelection.LevelNo == 11 || LevelSelection.LevelNo == 21) {
						coins = 100;
						gold = 20;
						cash = 30;
					} else if (LevelSelection.LevelNo == 12 || LevelSelection.LevelNo == 22) {
						coins = 120;
						gold = 30;
						cash = 40;
						
					} else if (LevelSelection.LevelNo == 13 || LevelSelection.LevelNo == 23) {
						coins = 150;
						gold = 40;
						cash = 50;
						
					} else if (LevelSelection.LevelNo == 14 || LevelSelection.LevelNo == 24) {
						coins = 200;
						gold = 50;
						cash = 60;
						
					} else if (LevelSelection.LevelNo == 15 || LevelSelection.LevelNo == 25) {
						coins = 250;
						gold = 60;
						cash = 70;
						
					} else if (LevelSelection.LevelNo == 16 || LevelSelection.LevelNo == 26) {
						coins = 300;
						gold = 70;
						cash = 80;
						
					} else if (LevelSelection.LevelNo == 17 || LevelSelection.LevelNo == 27) {
						coins = 350;
						gold = 80;
						cash = 90;
						
					} else if (LevelSelection.LevelNo == 18 || LevelSelection.LevelNo == 28) {
						coins = 400;
						gold = 90;
						cash = 100;
						
					} else if (LevelSelection.LevelNo == 19 || LevelSelection.LevelNo == 29) {
						coins = 450;
						gold = 100;
						cash = 110;
						
					} else if (LevelSelection.LevelNo == 20 || LevelSelection.LevelNo == 30) {
						coins = 500;
						gold = 110;
						cash = 120;
						
					}


					// Each total is the value reloaded from PlayerPrefs at the top of this Update
					// plus this level's reward, written straight back under the same key.
					prefabScorergold = gold + prefabScorergold;
					
					PlayerPrefs.SetInt ("Totalgold", prefabScorergold);
					
					prefabScorercoins += coins;
					PlayerPrefs.SetInt ("Totalcoin", prefabScorercoins);
					prefabScorercash += cash;
					
					PlayerPrefs.SetInt ("Totalcash", prefabScorercash);
					
					// Clearing the gate stops later frames from paying again while the win
					// condition still holds.
					score = false;
				}
				lvComplete = false;
			
		}

	}
/// <summary>
/// Levels 1–10 go back to the "Levels1" scene and 11–30 to "Levels2"; any other LevelNo loads
/// nothing. The time scale is reset first because the fail path leaves it at 0.
/// </summary>
public void next(){
		Time.timeScale = 1f;
		if (LevelSelection.LevelNo >= 1 && LevelSelection.LevelNo <= 10 ) {

		

			Application.LoadLevel ("Levels1");
			
			Play_Sound ();
		} else if	(LevelSelection.LevelNo >= 11 && LevelSelection.LevelNo <= 30 ) {
			Application.LoadLevel ("Levels2");
			Play_Sound ();
		}
	}

/// <summary>
/// Reloads the current scene by index. The time scale is left as it is here, and Start sets it back
/// to 1 after the reload.
/// </summary>
public void restart(){


			Application.LoadLevel(Application.loadedLevel);
		Play_Sound ();
		
	}
	/// <summary>
	/// Loads the "Loading" scene and hides both top banners. Unlike Start, these calls need
	/// AdsManager.Instance to exist.
	/// </summary>
	public void home(){

			Application.LoadLevel("Loading");
		Time.timeScale = 1f;
		
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		Play_Sound ();
	}
	/// <summary>
	/// Pause swaps the player for the extra camera and hides the buttons but leaves Time.timeScale
	/// alone. It requests the Pause ad kind and needs AdsManager.Instance to exist.
	/// </summary>
	public void pasue(){
		pasuePanel.SetActive (true);
		uiButtons.SetActive (false);
		extraCam.SetActive (true);
		myPlayer.SetActive (false);



	
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Pause);
		Play_Sound ();

	}
	/// <summary>
	/// Undoes what pasue did, in the opposite direction for each object, and also hides the
	/// bottom-left large banner.
	/// </summary>
	public void resume(){
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		pasuePanel.SetActive (false);
		uiButtons.SetActive (true);
		extraCam.SetActive (false);
		myPlayer.SetActive (true);

		Play_Sound ();



	}

	/// <summary>
	/// Opens a store page in the system browser or store app and then plays the click sound.
	/// </summary>
	public void more(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		Play_Sound ();

	}
	/// <summary>
	/// Opens this game's store page, then plays the click sound.
	/// </summary>
	public void rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		Play_Sound ();
	}


	/// <summary>
	/// Update calls this through Invoke by name, so renaming it breaks the loss path without a
	/// compile error. It starts failed by its name as well.
	/// </summary>
	public void checker(){
		
		StartCoroutine("failed");
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so the 2-second wait runs only while the time scale is
	/// above 0. The add flag means only the first of failed or complete requests an ad in this
	/// load.
	/// </summary>
	IEnumerator failed(){

			yield return new WaitForSeconds(2);
			if (add) {
				if(AdsManager.Instance){
					AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
				}
				add=false;
			}

			// The panel and camera swap come before timeScale is set to 0, which freezes physics
			// and every scaled-time wait until a scene handler resets it.
			uiButtons.SetActive (false);
			failPanel.SetActive (true);
			extraCam.SetActive (true);
			myPlayer.SetActive (false);

			
			
Time.timeScale = 0f;
	
	}

	/// <summary>
	/// The half-second wait runs in scaled time. Unlike failed, this coroutine never freezes time,
	/// so the scene keeps running behind the completion panel.
	/// </summary>
	IEnumerator complete(){


		yield return new WaitForSeconds (0.5f);

		if (add) {
			if(AdsManager.Instance){
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
			}
			add=false;
		}
		completePanel.SetActive (true);
			extraCam.SetActive (true);
			myPlayer.SetActive (false);
		
	}

	/// <summary>
	/// These three handlers open store pages for other apps and, unlike the other buttons, play no
	/// click sound.
	/// </summary>
	public void Add_CounterWar(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app.one");
	}
	public void Add_DeathMission(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app.two");
	}
	public void Add_CombatShooter(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app.three");
	}


	/// <summary>
	/// Plays only when the sound pref is 1, which is also the default for a missing key.
	/// PlayOneShot layers each click over any still playing rather than cutting it off.
	/// </summary>
	public void Play_Sound(){
		if (PlayerPrefs.GetInt ("sound", 1) == 1 ) {
			audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		}

	}
}
