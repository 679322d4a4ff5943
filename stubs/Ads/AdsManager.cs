// Stand-in for the game's ad SDKs (AdMob, Facebook, Vungle, Unity Ads), compiled with the game:
// no ad is shown and no reward is given; each call prints one line naming it.
using System;
using UnityEngine;

/// <summary>
/// Imitates the game's ad manager: Awake sets Instance, Start initialises the ads client with
/// appId, and each ad call only prints its name.
/// </summary>
public enum AdsTypeAndDefaultSetting { Pause, Quit, levelFailed, levelcomplete }

public class AdsManager : MonoBehaviour {
	public string appId = "ca-app-pub-0000000000000000~0000000000";

	static AdsManager instance;

	public static AdsManager Instance {
		get { return instance; }
	}

	void Awake () {
		instance = this;
	}

	void Start () {
		GoogleMobileAds.Android.MobileAdsClient.Instance.Initialize (appId);
	}

	static void Say (string call) {
		Console.WriteLine ("ad: " + call);
	}

	public void HideAdmobLargeBannerAtBottomLeft () { Say ("HideAdmobLargeBannerAtBottomLeft"); }
	public void HideAdmobLargeBannerAtBottomRight () { Say ("HideAdmobLargeBannerAtBottomRight"); }
	public void ShowAdmobLargeBannerAtBottomLeft () { Say ("ShowAdmobLargeBannerAtBottomLeft"); }
	public void ShowAdmobLargeBannerAtBottomRight () { Say ("ShowAdmobLargeBannerAtBottomRight"); }
	public void ShowAdmobSmallBannerTopLeft () { Say ("ShowAdmobSmallBannerTopLeft"); }
	public void ShowAdmobSmallBannerTopRight () { Say ("ShowAdmobSmallBannerTopRight"); }
	public void HideAdmobSmallBannerAtTopLeft () { Say ("HideAdmobSmallBannerAtTopLeft"); }
	public void HideAdmobSmallBannerAtTopRight () { Say ("HideAdmobSmallBannerAtTopRight"); }
	public void ShowFacebookInterstitial () { Say ("ShowFacebookInterstitial"); }
	public void ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting type) { Say ("ShowLevelPauseCompleteQuitAds " + type); }
	public void BackPress1 () { Say ("BackPress1"); }
	public void Vunglerewarded () { Say ("Vunglerewarded"); }
}
