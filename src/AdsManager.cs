using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's one ad manager, made on first use. It starts the ad networks and shows an
/// interstitial from the first that has one ready: Heyzap first, then Unity Ads.
/// </summary>
public class AdsManager : MonoBehaviour
{
	static AdsManager instance;

	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject("AdsManager").AddComponent<AdsManager>();
			}
			return instance;
		}
	}

	void Awake()
	{
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch();
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
	}

	public void ShowInterstitial()
	{
		if (HZInterstitialAd.isAvailable())
		{
			HZInterstitialAd.show();
		}
		else if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
}
