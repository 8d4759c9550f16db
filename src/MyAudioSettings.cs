/*
 * Keeps two switches, 1 on and 0 off, loaded from PlayerPrefs with 1 by default. Toggle turns 1
 * into 0 and any other value into 1, then saves and returns it without changing the field.
 */
using UnityEngine;

public static class MyAudioSettings {
	public static int soundEffects = PlayerPrefs.GetInt("soundEffects", 1);
	public static int background = PlayerPrefs.GetInt("background", 1);

	public static int ToggleSaveSoundEffectsSettings () {
		return Toggle("soundEffects", soundEffects);
	}

	public static int ToggleSaveBackgroundSoundSettings () {
		return Toggle("background", background);
	}

	static int Toggle (string key, int value) {
		value = value == 1 ? 0 : 1;
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
		return value;
	}
}
