// Stand-in for the Google Mobile Ads SDK's client interface, which the game's Android binding implements.
namespace GoogleMobileAds.Common {
	public interface IMobileAdsClient {
		void Initialize (string appId);
	}
}

// Stand-in for the Unity Ads namespace, which GameManger imports and uses nothing of.
namespace UnityEngine.Advertisements {
}
