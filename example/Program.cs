// The start: does Unity's part for the two scripts, as a scene with both on one object would.
// dotnet run --project example -- LOADTYPE ROTATION ORIENTATION LEVEL
using System;
using UnityEngine;

if (args.Length != 4) {
	Console.WriteLine("usage: dotnet run --project example -- LOADTYPE ROTATION ORIENTATION LEVEL");
	return 1;
}
AndroidDevice.rotation = int.Parse(args[1]);
AndroidDevice.orientation = int.Parse(args[2]);

GameObject game = new GameObject("Game");
GameData gameData = game.AddComponent<GameData>();
game.AddComponent<advertisement>().loadtype = int.Parse(args[0]);
game.SendMessage("Start");
game.SendMessage("Update");

GameData.loadingPlayerPrefs = new GameObject("Loading");
GameData.InstantiateLoading();
GameData.SetSound(true);
GameData.Reset();
GameData.currentLevel = int.Parse(args[3]);
gameData.StartCoroutine(GameData.WaitAndLoadLevel(1f));
gameData.StartCoroutine(GameData.WaitAndLoadLevel(1f));
GameData.MoreGames();
GameData.Rate();
GameData.LoadChooseLevel();
GameData.LoadStartSurface();
return 0;
