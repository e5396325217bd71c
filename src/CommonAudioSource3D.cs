using UnityEngine;

/// <summary>
/// Plays a sound where something happens, through the AudioSource on the same object.
/// </summary>
public class CommonAudioSource3D : MonoBehaviour {

	public void PlayOneShotOnEnvironment (Vector3 pos, AudioClip clip) {
		transform.position = pos;
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
