/*
 * Plays the assigned clip once through SD.PopAudio at volume scale 1.2 when the handler is
 * invoked.
 */
using UnityEngine;

public class ClipPlayOneShot : MonoBehaviour {

    public AudioClip acp;

	// エサタッチ音
	public void PlayOneShotA () {
        SD.PopAudio.PlayOneShot(acp,1.2f);
	}
}
