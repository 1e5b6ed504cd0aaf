// Stand-in for 2D Toolkit's UI audio manager: it plays nothing, only keeps whether UI sounds play.
using UnityEngine;

public class tk2dUIAudioManager {
	public static tk2dUIAudioManager Instance { get; } = new tk2dUIAudioManager();

	public bool isOnSound = true;

	public void SetSound(bool isOn) {
		isOnSound = isOn;
		Debug.Log("tk2dUIAudioManager.SetSound " + isOn);
	}
}
