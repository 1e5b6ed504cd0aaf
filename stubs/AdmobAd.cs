// Stand-in for the AdMob plug-in: it reaches no network and prints each ad call with its arguments.
using UnityEngine;

public class AdmobAd {
	public enum BannerAdType { BANNER, SMART_BANNER }
	public enum AdLayout { LOWER_LEFT }

	static AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() {
		return instance;
	}

	public void Init(string adUnitId) {
		Debug.Log("AdmobAd.Init " + adUnitId);
	}

	public void LoadBannerAd(BannerAdType type, AdLayout layout, bool hidden) {
		Debug.Log("AdmobAd.LoadBannerAd " + type + " " + layout + " " + hidden);
	}

	public void DestroyBannerAd() {
		Debug.Log("AdmobAd.DestroyBannerAd");
	}

	public void LoadInterstitialAd() {
		Debug.Log("AdmobAd.LoadInterstitialAd");
	}
}
