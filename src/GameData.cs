/*
 * Holds game-wide state in static fields that every scene can read: pause, game-over and win
 * flags, audio settings, level progress and counters, along with static helpers that load scenes.
 * Reset clears the round flags, and WaitAndLoadLevel waits, then picks the next scene from the
 * level count and the showadsa counter.
 */
using UnityEngine;
using System.Collections;

public class GameData : MonoBehaviour {
	public static bool isStop = false;
	public static bool isGameOver = false;
	public static bool isWin = false;
	
	public static bool isDebugVersion = false;
	
	// Audio
	public static bool isOnSound = true;
	public static bool isOnBgm = true;
	public static float soundValue = 1f;
	public static float bgmValue = 1f;
	
	public static bool isPC = true;

	public static float gameTime = 30.0f;
	public static int showadsdeada = 0;
	
	// Gold
	public static int winGold = 20;
	public static int winSilver = 10;
	public static int winCopper = 5;
	
	// Level
	public static int currentLevel = 1;
	public static int totalLevel = 20;
	
	public static bool isEnglishVersion = false;

	// Ads
	public static int showadsa = 3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void Reset() {
		MadserveAd.Instance().DestroyBannerAd();
		showadsdeada++;
		isGameOver = false;
		isStop = false;
		isWin = false;
	}

	public static GameObject loadingPlayerPrefs;

	public static void SetSound(bool isOn) {
		isOnSound = isOn;
		tk2dUIAudioManager.Instance.SetSound(isOn);
	}

	/// <summary>
	/// Being a static coroutine, it only runs when a MonoBehaviour passes it to StartCoroutine.
	/// </summary>
	public static IEnumerator WaitAndLoadLevel(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		// When currentLevel passes totalLevel (for example 21 of 20), every level is done, so
		// level selection loads.
		if(currentLevel > totalLevel){
			Application.LoadLevel("Chooselevel");
		}else{
			// From its start value of 3, the first call makes it 4, loads "loading" and resets it
			// to 0; after that, calls alternate between LoadLevelScene (at 1) and loading (at 2).
			showadsa++;
			if(showadsa >= 2){
				showadsa = 0;
				Application.LoadLevel("loading");
			}else{
				showadsdeada = 0;
				Application.LoadLevel("LoadLevelScene");
			}
		}
	}

	public static IEnumerator Wait(float waitTime) {
		yield return new WaitForSeconds(waitTime);
	}
	
	public static void InstantiateLoading() {
		// loadingPlayerPrefs is never assigned in this class, so it must be set before this runs.
		Instantiate(loadingPlayerPrefs);
	}
	
	public static void MoreGames() {
		try {
			// Show Android Market Page
			Application.OpenURL("market://search?q=pub:WelbeVel");
		} catch {
			// Show Android Market Page in browser
			Application.OpenURL("https://play.google.com/store/apps/developer?id=WelbeVel");
		}
	}
	
	public static void Rate() {
		Debug.Log("Rate");
	}
	
	public static void LoadChooseLevel() {
		Application.LoadLevel("ChooseLevel");
	}
	
	public static void LoadStartSurface() {
		Application.LoadLevel("StartSurface");
	}
}
