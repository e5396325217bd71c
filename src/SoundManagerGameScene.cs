using UnityEngine;

/// <summary>
/// The game scene's sounds, played through the AudioSource on the same object.
/// </summary>
public class SoundManagerGameScene : MonoBehaviour {

	public AudioClip audioClipToolBloodDrug;
	public AudioClip audioClipGetBulletHolder;
	public AudioClip audioClipGetCollectableStuff;
	public AudioClip[] audioClipsCommon;

	public void PlayOneShotMine (AudioClip clip) {
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
