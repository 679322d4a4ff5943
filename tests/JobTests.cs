/*
 * Runs the game headless through Host: each test calls Start with a route of commands, which
 * resets the engine, captures standard output in a buffer and discards standard error, and then
 * asserts on the scene, active objects, PlayerPrefs, static fields and printed lines. Do clears
 * the buffer first, so it returns only what its own commands printed. The routes reach a screen by
 * timed waits and clicks on handler names. All tests share the engine's static state and the
 * console, so parallel runs are disabled.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test for each job the game offers, each through the start's scenes and typed commands.
public class JobTests {
	/// <summary>
	/// Made by every Start, so Do needs a Start before it.
	/// </summary>
	static StringWriter output;

	/// <summary>
	/// 426 frames plus Start's one, just past the switch to Menu that the first test places between
	/// 6.8 and 7.1 s.
	/// </summary>
	internal static readonly string[] ToMenu = { "wait 7.1" };
	internal static readonly string[] ToStore = { "wait 7.1", "click play" };
	/// <summary>
	/// Map leads to MissionSelection and Mission1 to Levels1, as MissionsOpenTheirLevelLists
	/// checks.
	/// </summary>
	internal static readonly string[] ToLevels1 = { "wait 7.1", "click Map", "click Mission1" };

	/// <summary>
	/// Go followed by 5.1 s passes the switch that LevelListPagesPicksALevelAndGoesToItsGameplay
	/// places between 4.9 and 5.1 s, so the route ends in a gameplay scene.
	/// </summary>
	internal static string[] ToLevel (int level) {
		return ToLevels1.Concat (new[] { "click lv" + level, "click Go", "wait 5.1" }).ToArray ();
	}

	// Starts the game afresh and types the commands.
	internal static void Start (params string[] commands) {
		output = new StringWriter ();
		Console.SetOut (output);
		// Script prints and the exceptions that Call and Step catch are discarded, so a script
		// exception fails a test only through its asserts.
		Console.SetError (TextWriter.Null);
		// Resets PlayerPrefs and Time.timeScale, but not static fields of game scripts such as
		// Gun.Clip or GunSeletion.Guncounter.
		Host.Start ();
		foreach (var command in commands)
			Host.Do (command);
	}

	// Types the commands; answers what the device printed meanwhile.
	internal static string Do (params string[] commands) {
		output.GetStringBuilder ().Clear ();
		foreach (var command in commands)
			Host.Do (command);
		return output.ToString ();
	}

	/// <summary>
	/// True only for an object that exists, is not destroyed and is active in the hierarchy,
	/// through Find and Object's bool conversion.
	/// </summary>
	internal static bool Shown (string name) {
		return GameObject.Find (name);
	}

	/// <summary>
	/// Throws, failing the test, if the object is hidden or has no Text.
	/// </summary>
	internal static string Text (string name) {
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	[Fact]
	public void LoadingScreenFillsSpinsAndOpensMenuAfterSevenSeconds () {
		// About 1.02 s in (61 frames), the bar must lie between 0.2 and 0.4 and the spinner must
		// have turned.
		Start ("wait 1");
		var fill = GameObject.Find ("img").GetComponent<Image> ().fillAmount;
		Assert.InRange (fill, 0.2f, 0.4f);
		Assert.NotEqual (0f, GameObject.Find ("spinner").transform.rotation.eulerAngles.z);
		// At 6.8 s the scene must still be Loading, and by 7.1 s it must be Menu.
		Do ("wait 5.8");
		Assert.Equal ("Loading", Engine.scene);
		Do ("wait 0.3");
		Assert.Equal ("Menu", Engine.scene);
	}

	[Fact]
	public void SettingsSwitchSoundAndMusicAndEveryScreenAppliesThem () {
		Start (ToMenu);
		Do ("click Setting");
		Assert.True (Shown ("sound_panel"));
		Assert.False (Shown ("buttons"));
		Do ("click Sound_On", "click Music_On");
		// Defaults of 1 make these fail if the keys were never written.
		Assert.Equal (0, PlayerPrefs.GetInt ("sound", 1));
		Assert.Equal (0, PlayerPrefs.GetInt ("music", 1));
		Assert.True (Shown ("soundOff") && Shown ("musicOff"));
		Do ("click Back");
		Assert.False (Shown ("sound_panel"));
		Assert.True (Shown ("buttons"));
		Do ("click play");
		// The setting must carry over to the Store through PlayerPrefs.
		Assert.False (GameObject.Find ("Music").GetComponent<AudioSource> ().isPlaying);
		Assert.False (GameObject.Find ("Sound").GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void ExitPromptShowsOnBackKeyAndQuitsOnYes () {
		Start (ToMenu);
		// One frame with Escape down must request the quit ad and open exitPanel.
		Assert.Contains ("ad: ShowLevelPauseCompleteQuitAds Quit", Do ("key Escape"));
		Assert.True (Shown ("exitPanel"));
		Assert.False (Shown ("buttons"));
		Do ("click no");
		Assert.False (Shown ("exitPanel"));
		Assert.True (Shown ("buttons"));
		// Six frames with Escape held must give one ad and one click sound, because GetKeyDown is
		// true only in the first frame, before held contains the key.
		Engine.keys.Add (KeyCode.Escape);
		var held = Do ("wait 0.1");
		Engine.keys.Clear ();
		Assert.Single (held.Split ('\n').Where (l => l.StartsWith ("ad: ShowLevelPauseCompleteQuitAds")));
		Assert.Single (held.Split ('\n').Where (l => l.StartsWith ("play a clip")));
		Do ("click no");
		// After the prompt is closed with no, exited must bring it back.
		Do ("click exited");
		Assert.True (Shown ("exitPanel"));
		// Application.Quit prints quit and sets Engine.quit.
		Assert.Contains ("quit", Do ("click yes"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MenuLinksOpenStoreMissionsPagesAndAds () {
		Start (ToMenu);
		var said = Do ("click more", "click rate", "click Add", "click Rewarded_watch");
		// The four clicks must print exactly three Play Store links and the rewarded ad request.
		Assert.Equal (3, said.Split ('\n').Count (l => l.StartsWith ("open URL https://play.google.com/")));
		Assert.Contains ("ad: Vunglerewarded", said);
		Do ("click Map");
		Assert.Equal ("MissionSelection", Engine.scene);
		// Each click leaves the menu, so the game starts afresh before the next check.
		Start (ToMenu);
		Do ("click play");
		Assert.Equal ("Store", Engine.scene);
		Start (ToMenu);
		Do ("click Store");
		Assert.Equal ("Store", Engine.scene);
	}

	[Fact]
	public void GunBrowserShowsEachGunWithItsPriceAndLock () {
		Start (ToStore);
		// The Store must open on a locked gun priced 1000.
		Assert.Equal ("1000", Text ("gunsprizetext"));
		Assert.True (Shown ("Lock"));
		Do ("click M200btn");
		Assert.True (Shown ("Ms200") && !Shown ("M70"));
		Assert.Equal ("5000", Text ("gunsprizetext"));
		Do ("click Sniperriflebtn");
		Assert.Equal ("3000", Text ("gunsprizetext"));
		Do ("click Ax50btn");
		Assert.True (Shown ("Unlock"));
		// Ax50 must need no purchase, and Totalcointext reads 0 from the empty PlayerPrefs.
		Assert.False (Shown ("Lock") || Shown ("Buybtn"));
		Assert.Equal (3, GunSeletion.Guncounter);
		Assert.Equal ("0", Text ("Totalcointext"));
	}

	[Fact]
	public void BuyingGunsTakesTheirPricesAndUnlocksThem () {
		Start (ToMenu);
		// Set after the menu loads but before the Store is built, so the Store sees 9000.
		PlayerPrefs.SetInt ("Totalcoin", 9000);
		Do ("click play", "click Buyguns");
		// Prices of 1000, 5000 and 3000 take 9000 to 8000, 3000 and then 0.
		Assert.Equal (8000, PlayerPrefs.GetInt ("Totalcoin"));
		Assert.True (Shown ("sucessfullbuy"));
		Assert.False (Shown ("Lock"));
		Assert.Equal (4, GunSeletion.Guncounter);
		Assert.Equal ("8000", Text ("Totalcointext"));
		Do ("click M200btn", "click Buyguns");
		Assert.Equal (3000, PlayerPrefs.GetInt ("Totalcoin"));
		Assert.Equal (1, GunSeletion.Guncounter);
		Do ("click Sniperriflebtn", "click Buyguns");
		Assert.Equal (0, PlayerPrefs.GetInt ("Totalcoin"));
		Assert.Equal (2, GunSeletion.Guncounter);
		// The success panel must hide itself within 2.1 s.
		Do ("wait 2.1");
		Assert.False (Shown ("sucessfullbuy"));
	}

	[Fact]
	public void CurrencyTurnsCashAndGoldIntoCoinsAndPanelsOpenAndClose () {
		Start (ToMenu);
		PlayerPrefs.SetInt ("Totalcoin", 5);
		PlayerPrefs.SetInt ("Totalcash", 10);
		PlayerPrefs.SetInt ("Totalgold", 3);
		Do ("click play", "click Converter");
		Assert.True (Shown ("converterpanel"));
		Do ("click CashToCoin");
		// 10 cash adds 40 coins, 4 coins for each cash: 5 becomes 45.
		Assert.Equal (45, PlayerPrefs.GetInt ("Totalcoin"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Totalcash"));
		Assert.True (Shown ("Convertsucessfuly"));
		Assert.False (Shown ("converterpanel"));
		Do ("click GoldToCoin");
		// 3 gold adds 60 coins, 20 coins for each gold: 45 becomes 105.
		Assert.Equal (105, PlayerPrefs.GetInt ("Totalcoin"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Totalgold"));
		Do ("click buyCoin", "click buyCash", "click buyGold");
		Assert.True (Shown ("BuyCoinPanel") && Shown ("BuyCashPanel") && Shown ("BuyGoldPanel"));
		// BackbuyCoin must close all three buy panels and the converter at once.
		Do ("click Converter", "click BackbuyCoin");
		Assert.False (Shown ("BuyCoinPanel") || Shown ("BuyCashPanel") || Shown ("BuyGoldPanel") || Shown ("converterpanel"));
		Do ("click Converter", "click Converterback");
		Assert.False (Shown ("converterpanel"));
		Assert.Contains ("ad: Vunglerewarded", Do ("click WatchAdd"));
	}

	[Fact]
	public void SelectGoesToMissionsWithAnOwnedGunAndBackToMenu () {
		Start (ToStore);
		// Ax50 needs no purchase, so select must lead on to the missions.
		Do ("click Ax50btn", "click select");
		Assert.Equal ("MissionSelection", Engine.scene);
		Start (ToStore);
		Do ("click Back");
		Assert.Equal ("Menu", Engine.scene);
	}

	[Fact]
	public void MissionsOpenTheirLevelLists () {
		Start (ToMenu);
		Do ("click Map", "click Mission1");
		Assert.Equal ("Levels1", Engine.scene);
		Do ("click back", "click Mission2");
		Assert.Equal ("Levels2", Engine.scene);
		Do ("click back");
		// After the second back, Add must print a Play Store link and a third back must reach
		// Store.
		Assert.Contains ("open URL https://play.google.com/", Do ("click Add"));
		Do ("click back");
		Assert.Equal ("Store", Engine.scene);
	}

	[Fact]
	public void LevelListPagesPicksALevelAndGoesToItsGameplay () {
		Start (ToLevels1);
		// One page to the right must show Panel2 with both arrows.
		Do ("click CounterRight");
		Assert.True (Shown ("Panel2") && Shown ("LeftArrow") && Shown ("RightArrow"));
		Assert.True (Shown ("l2"));
		PlayerPrefs.SetInt ("lv1", 1);
		// With lv1 at 1, clicking lv1 must hide l2 and show Text1 and Instruction in place of
		// Panel1.
		Do ("click lv1");
		Assert.False (Shown ("l2"));
		Assert.True (Shown ("Text1") && Shown ("Instruction"));
		Assert.False (Shown ("Panel1"));
		// Go must request the interstitial and show loading, and the gameplay scene must follow
		// between 4.9 and 5.1 s later.
		var said = Do ("click Go");
		Assert.Contains ("ad: ShowFacebookInterstitial", said);
		Assert.True (Shown ("loading"));
		Do ("wait 4.9");
		Assert.Equal ("Levels1", Engine.scene);
		Do ("wait 0.2");
		Assert.Equal ("GamePlay1", Engine.scene);
		Start (ToLevels1);
		var links = Do ("click Add_CounterWar", "click Add_CombatShooter");
		Assert.Equal (2, links.Split ('\n').Count (l => l.StartsWith ("open URL")));
		// Two pages on reach lv21; on fresh PlayerPrefs the click must leave Panel3 hidden.
		Do ("click CounterRight", "click CounterRight", "click lv21");
		Assert.False (Shown ("Panel3"));
		Do ("click back");
		Assert.Equal ("MissionSelection", Engine.scene);
		Start (ToLevels1);
		// Escape in the level list must go to Menu.
		Do ("key Escape");
		Assert.Equal ("Menu", Engine.scene);
	}

	[Fact]
	public void LevelSetUpPlacesThePlayerAndTheHudFollowsThePlay () {
		Start (ToLevel (1));
		var player = GameObject.Find ("Player").transform;
		Assert.Equal (109.8916f, player.position.z);
		Assert.Equal (90f, player.rotation.eulerAngles.y);
		Assert.True (Shown ("lv1"));
		Assert.False (Shown ("lv2"));
		// "/ 3" matches the three Enemy children that BuildGamePlay put under lv1, and "/ 10" the
		// bullets in Gun.Clip.
		Assert.Equal ("/ 3", Text ("totalEnemyText"));
		Assert.Equal ("/ 10", Text ("TotleBullets"));
		Assert.Equal (10, Gun.Clip);
		// One destroy and two fires (Gun.Clip 10 to 8) must reach the HUD, while health stays
		// full.
		Do ("destroy Enemy", "fire", "fire");
		Assert.Equal ("2", Text ("remainingEnemy"));
		Assert.Equal ("8", Text ("RemaingBullets"));
		Assert.Equal (1f, GameObject.Find ("Health").GetComponent<Image> ().fillAmount);
	}

	[Fact]
	public void LevelCompleteShowsThePanelPaysOnceAndUnlocksTheNext () {
		Start (ToLevel (1));
		// Three destroys clear level 1, and the panel must show within a second.
		Do ("destroy Enemy", "destroy Enemy", "destroy Enemy", "wait 1");
		Assert.True (Shown ("completePanel"));
		Assert.False (Shown ("failPanel"));
		Assert.Equal (1, PlayerPrefs.GetInt ("lv1"));
		// Start cleared PlayerPrefs, so these totals are level 1's reward alone.
		Assert.Equal (100, PlayerPrefs.GetInt ("Totalcoin"));
		Assert.Equal (20, PlayerPrefs.GetInt ("Totalgold"));
		Assert.Equal (30, PlayerPrefs.GetInt ("Totalcash"));
		// The later wait and next must not pay again, and the level list must then hide l2 and
		// show l3.
		Do ("wait 2", "click next");
		Assert.Equal (100, PlayerPrefs.GetInt ("Totalcoin"));
		Assert.False (Shown ("l2"));
		Assert.True (Shown ("l3"));
		Start (ToLevel (25));
		// enemies[24] gives level 25 its 31 enemies, all destroyed here.
		Do (Enumerable.Repeat ("destroy Enemy", 31).ToArray ());
		Do ("wait 1");
		Assert.Equal (250, PlayerPrefs.GetInt ("Totalcoin"));
		Assert.Equal (60, PlayerPrefs.GetInt ("Totalgold"));
		Assert.Equal (70, PlayerPrefs.GetInt ("Totalcash"));
	}

	[Fact]
	public void LevelFailsWhenTheBulletsAreGone () {
		Start (ToLevel (1));
		// Ten fires empty the clip.
		Do (Enumerable.Repeat ("fire", 10).ToArray ());
		Do ("wait 2.9");
		Assert.False (Shown ("failPanel"));
		Do ("wait 0.2");
		Assert.True (Shown ("failPanel"));
		Assert.False (Shown ("completePanel"));
		// failPanel must appear between about 2.9 and 3.1 s after the last fire, with game time
		// stopped.
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void LevelButtonsPauseRestartLeaveAndLink () {
		Start (ToLevel (1));
		// Pause must request its ad, show pasuePanel and extraCam, and hide uiButtons and Player.
		Assert.Contains ("ad: ShowLevelPauseCompleteQuitAds Pause", Do ("click pasue"));
		Assert.True (Shown ("pasuePanel") && Shown ("extraCam"));
		Assert.False (Shown ("uiButtons") || Shown ("Player"));
		Do ("click resume");
		Assert.False (Shown ("pasuePanel"));
		Assert.True (Shown ("uiButtons") && Shown ("Player"));
		var said = Do ("click more", "click rate", "click Add_CounterWar", "click Add_DeathMission", "click Add_CombatShooter");
		Assert.Equal (5, said.Split ('\n').Count (l => l.StartsWith ("open URL")));
		// Restart must reload GamePlay1 and refill Gun.Clip to 10.
		Assert.Contains ("scene GamePlay1", Do ("fire", "click restart"));
		Assert.Equal (10, Gun.Clip);
		// next must lead to the level list of the level's mission: Levels1 from level 1 and
		// Levels2 from level 21.
		Do ("click next");
		Assert.Equal ("Levels1", Engine.scene);
		Start (ToLevel (21));
		Do ("click next");
		Assert.Equal ("Levels2", Engine.scene);
		Start (ToLevel (1));
		// home must go back to the Loading scene.
		Do ("click home");
		Assert.Equal ("Loading", Engine.scene);
	}

	[Fact]
	public void EnemyZoneHurtsAndFlashesAtMostOnceInThreeSeconds () {
		Start (ToLevel (1));
		// enter plus 87 frames is about 1.47 s; by then health must have dropped, but the flash is
		// not yet shown.
		Do ("enter EnemyZone", "wait 1.45");
		var blood = GameObject.Find ("blood").GetComponent<Image> ();
		Assert.True (GameManger.health < 1f);
		Assert.Equal (0f, blood.color.a);
		Do ("wait 0.1");
		// Shown by about 1.57 s and gone again by 2.07 s.
		Assert.Equal (0.5f, blood.color.a);
		Do ("wait 0.5");
		Assert.Equal (0f, blood.color.a);
		// Still off at about 3.57 s and back on by 4.77 s, so flashes come at most once in three
		// seconds.
		Do ("wait 1.5");
		Assert.Equal (0f, blood.color.a);
		Do ("wait 1.2");
		Assert.Equal (0.5f, blood.color.a);
		EnemyAi.health = true;
		// OnTriggerExit must clear EnemyAi.health.
		Do ("exit EnemyZone");
		Assert.False (EnemyAi.health);
	}

	[Fact]
	public void PainFlashCopiesFadeWhileHurtAndDestroyThemselves () {
		Start (ToLevel (1));
		Do ("wait 1");
		Assert.DoesNotContain (Engine.objects, o => o.name == "painFade(Clone)");
		// No copy may exist before the player is hurt.
		Do ("enter EnemyZone", "wait 2");
		var copies = Engine.objects.Where (o => o.name == "painFade(Clone)").Select (o => o.GetComponent<GUITexture> ()).ToList ();
		var pain = GameObject.Find ("Player").GetComponent<PlayerDamange> ().painTexture;
		// After 2 s in the zone, 44 to 47 copies must be alive, each sharing the player's
		// painTexture; Instantiate keeps that reference because the texture is not part of the
		// copied object. The oldest must be nearly faded and the newest at 0.4 to 0.44.
		Assert.InRange (copies.Count, 44, 47);
		Assert.All (copies, c => Assert.Same (pain, c.texture));
		Assert.InRange (copies.First ().color.a, 0f, 0.02f);
		Assert.InRange (copies.Last ().color.a, 0.4f, 0.44f);
	}

	[Fact]
	public void FansTurnAtTheirSpeed () {
		Start (ToLevel (1));
		var y = GameObject.Find ("fan1").GetComponent<WheelRotate> ().fan.transform;
		var z = GameObject.Find ("fan2").GetComponent<WheelRotate1> ().fan.transform;
		var y0 = y.rotation.eulerAngles.y;
		var z0 = z.rotation.eulerAngles.z;
		Do ("wait 0.5");
		// 0.5 s is 30 frames: 160 and 200 degrees mean 320 and 400 degrees a second, compared
		// modulo 360 to one decimal place.
		Assert.Equal (160f, ((y.rotation.eulerAngles.y - y0) % 360 + 360) % 360, 1);
		Assert.Equal (200f, ((z.rotation.eulerAngles.z - z0) % 360 + 360) % 360, 1);
	}

	[Fact]
	public void MobileAdsStartWithTheActivityAndAppId () {
		Start ();
		// Start's single frame runs AdsManager.Start, whose printed Java call must name the
		// current activity and an app id starting ca-app-pub-.
		Assert.Contains ("java com.google.android.gms.ads.MobileAds.initialize(com.unity3d.player.UnityPlayer.currentActivity, ca-app-pub-", output.ToString ());
	}

	[Fact]
	public void TwoKeyTableNeedsNoSetUpAndContainsKeyAddsNothing () {
		var table = new MultiKeyDictionary<string, int, string> ();
		// Indexing a missing first key must create its inner table, ContainsKey must add nothing,
		// and the table must end with one entry.
		table["a"][1] = "v";
		Assert.Equal ("v", table["a"][1]);
		Assert.True (table.ContainsKey ("a", 1));
		Assert.False (table.ContainsKey ("b", 1));
		Assert.False (table.ContainsKey ("a", 2));
		Assert.Single (table);
	}
}
