using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scripts keep static state and the stand-ins print, so the tests run one at a time.
public class GameTests {
	/// <summary>
	/// Holds everything Debug.Log prints during one test; xUnit builds a new GameTests for each
	/// test, so this starts empty each time.
	/// </summary>
	StringWriter output = new StringWriter();
	GameObject game = new GameObject("Game");

	public GameTests() {
		Console.SetOut(output);
		// Cleared so that a null scene name means this test loaded nothing.
		Application.loadedLevelName = null;
	}

	[Fact]
	public void ResetClearsTheRoundCountsItAndClosesTheBanner() {
		GameData.isGameOver = GameData.isStop = GameData.isWin = true;
		GameData.showadsdeada = 4;
		GameData.Reset();
		Assert.False(GameData.isGameOver || GameData.isStop || GameData.isWin);
		Assert.Equal(5, GameData.showadsdeada);
		Assert.Contains("MadserveAd.DestroyBannerAd", output.ToString());
	}

	[Fact]
	public void SetSoundTurnsTheGameAndUISoundsOffAndOn() {
		GameData.SetSound(false);
		Assert.False(GameData.isOnSound || tk2dUIAudioManager.Instance.isOnSound);
		GameData.SetSound(true);
		Assert.True(GameData.isOnSound && tk2dUIAudioManager.Instance.isOnSound);
	}

	[Fact]
	public void WaitAndLoadLevelShowsTheLoadingSceneThenTheLevelScene() {
		GameData gameData = game.AddComponent<GameData>();
		GameData.showadsa = 3;
		GameData.showadsdeada = 4;
		GameData.currentLevel = 5;
		// The coroutine runs to its end at once, and the same call twice gives two different
		// scenes, so WaitAndLoadLevel keeps state between calls: first "loading" with showadsdeada
		// left at 4, then "LoadLevelScene" with it at 0.
		gameData.StartCoroutine(GameData.WaitAndLoadLevel(1f));
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.Equal(4, GameData.showadsdeada);
		gameData.StartCoroutine(GameData.WaitAndLoadLevel(1f));
		Assert.Equal("LoadLevelScene", Application.loadedLevelName);
		Assert.Equal(0, GameData.showadsdeada);
	}

	[Fact]
	public void WaitAndLoadLevelPastTheLastLevelLoadsTheLevelChoice() {
		GameData.currentLevel = 21;
		game.AddComponent<GameData>().StartCoroutine(GameData.WaitAndLoadLevel(1f));
		Assert.Equal("Chooselevel", Application.loadedLevelName);
	}

	[Fact]
	public void WaitAndLoadLevelCalledDirectlyLoadsNothing() {
		// Without StartCoroutine the returned enumerator is never moved, so none of its body runs.
		GameData.WaitAndLoadLevel(1f);
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void InstantiateLoadingInstantiatesTheLoadingObject() {
		GameData.loadingPlayerPrefs = new GameObject("Loading");
		GameData.InstantiateLoading();
		Assert.Contains("Object.Instantiate Loading", output.ToString());
	}

	[Fact]
	public void MoreGamesOpensTheMarketPage() {
		GameData.MoreGames();
		Assert.Equal("Application.OpenURL market://search?q=pub:WelbeVel", output.ToString().Trim());
	}

	[Fact]
	public void RateLogsRate() {
		GameData.Rate();
		Assert.Equal("Rate", output.ToString().Trim());
	}

	[Fact]
	public void MenuCallsLoadTheirScenes() {
		GameData.LoadChooseLevel();
		Assert.Equal("ChooseLevel", Application.loadedLevelName);
		GameData.LoadStartSurface();
		Assert.Equal("StartSurface", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, 0, "0001|AdmobAd.DestroyBannerAd")]
	[InlineData(1, 1, "0001|AdmobAd.LoadBannerAd SMART_BANNER LOWER_LEFT False")]
	[InlineData(1, 0, "0001|AdmobAd.LoadBannerAd BANNER LOWER_LEFT False")]
	[InlineData(3, 0, "0001|AdmobAd.DestroyBannerAd")]
	[InlineData(2, 0, "0001|AdmobAd.Init ca-app-pub-0000000000000000/0000000002|AdmobAd.LoadInterstitialAd")]
	public void StartShowsTheAdOfItsLoadType(int loadtype, int rotation, string adCalls) {
		AndroidDevice.rotation = rotation;
		AndroidDevice.orientation = advertisement.ORIENTATION_PORTRAIT;
		game.AddComponent<advertisement>().loadtype = loadtype;
		game.SendMessage("Start");
		// Printed lines are joined with "|" and only the tail is compared, so earlier output from
		// Start does not matter.
		Assert.EndsWith("/000000" + adCalls, output.ToString().Trim().ReplaceLineEndings("|"));
	}

	[Theory]
	[InlineData(0, "AdmobAd.DestroyBannerAd")]
	[InlineData(1, "")]
	public void UpdateClosesTheBannerOnlyOnANaturalPortraitDevice(int rotation, string adCalls) {
		AndroidDevice.rotation = rotation;
		AndroidDevice.orientation = advertisement.ORIENTATION_PORTRAIT;
		game.AddComponent<advertisement>().loadtype = 0;
		game.SendMessage("Update");
		// With rotation 1 nothing is printed, so the trimmed output is the empty string.
		Assert.Equal(adCalls, output.ToString().Trim());
	}

	/// <summary>
	/// GetDeviceDefaultOrientation gives 2 whenever rotation 0 or 2 meets orientation 2, or
	/// rotation 1 or 3 meets orientation 1; rotation 1 with orientation 2 gives 0.
	/// </summary>
	[Theory]
	[InlineData(0, 2, 2)]
	[InlineData(1, 1, 2)]
	[InlineData(2, 2, 2)]
	[InlineData(3, 1, 2)]
	[InlineData(1, 2, 0)]
	public void GetDeviceDefaultOrientationTellsTheNaturalOrientation(int rotation, int orientation, int expected) {
		AndroidDevice.rotation = rotation;
		AndroidDevice.orientation = orientation;
		Assert.Equal(expected, game.AddComponent<advertisement>().GetDeviceDefaultOrientation());
	}
}
