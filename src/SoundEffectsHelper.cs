/*
 * Plays the correct-answer clip at this object's position unless the saved mute value is 1.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour {

	public static SoundEffectsHelper Instance;

	public AudioClip correctSound;

	void Awake () {
		Instance = this;
	}

	public void MakeCorrectSound () {
		if (PlayerPrefs.GetInt("mute") != 1) {
			AudioSource.PlayClipAtPoint(correctSound, transform.position);
		}
	}
}
