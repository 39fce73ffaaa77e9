/*
 * Adds its own AudioSource, plays hitSound at half volume, and restarts it whenever it stops, so
 * the clip repeats endlessly.
 */
using UnityEngine;
using System;

[Serializable]
public class music : MonoBehaviour {

    public AudioClip hitSound;

    private AudioSource hitSC;

    private int iter;

    public virtual void Start() {
        // Update relies on hitSC created here.
        hitSC = this.gameObject.AddComponent<AudioSource>();
        hitSC.playOnAwake = false;
        hitSC.rolloffMode = AudioRolloffMode.Linear;
        hitSC.clip = hitSound;
        hitSC.volume = 0.5F;
        hitSC.Play();
    }

    public virtual void Update() {
        if (!hitSC.isPlaying) {
            hitSC.Play();
        }
    }
}
