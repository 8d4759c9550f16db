/*
 * Static methods act through the PlaySound that ran Awake last, so one must exist; music plays and
 * effects sound only while the matching setting is 1.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {
	static PlaySound instance;
	AudioSource music;

	void Awake () {
		instance = this;
		music = GetComponent<AudioSource>();
		BgMusicCheck();
	}

	public static void BgMusicCheck () {
		if (MyAudioSettings.background == 1) {
			if (!instance.music.isPlaying)
				instance.music.Play();
		} else {
			PauseBgMusic();
		}
	}

	public static void PauseBgMusic () {
		instance.music.Pause();
	}

	public static void PlayEffect (AudioSource source, AudioClip clip) {
		if (MyAudioSettings.soundEffects == 1)
			source.PlayOneShot(clip);
	}
}
