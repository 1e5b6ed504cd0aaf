// Stand-in for the mAdserve plug-in: it reaches no network and prints each ad call.
using UnityEngine;

public class MadserveAd {
	static MadserveAd instance = new MadserveAd();

	public static MadserveAd Instance() {
		return instance;
	}

	public void DestroyBannerAd() {
		Debug.Log("MadserveAd.DestroyBannerAd");
	}
}
