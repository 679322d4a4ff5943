/*
 * Gives the game one shared client that starts the Google Mobile Ads SDK on Android by calling the
 * Java MobileAds.initialize with the current Unity activity and the given app id.
 */
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
    public class MobileAdsClient : IMobileAdsClient
    {
        private static MobileAdsClient instance = new MobileAdsClient();

        private MobileAdsClient()
        {
        }

        public static MobileAdsClient Instance
        {
            get
            {
                return instance;
            }
        }

        public void Initialize(string appId)
        {
            AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // UnityPlayer's static currentActivity supplies the Android context that initialize
            // receives together with appId.
            AndroidJavaObject activity = cls.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass mobileAds = new AndroidJavaClass("com.google.android.gms.ads.MobileAds");
            mobileAds.CallStatic("initialize", activity, appId);
        }
    }
}
