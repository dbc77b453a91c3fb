/*
 * Plays the ending's one-shot clips through this object's AudioSource, with the explosion at 0.7
 * volume and the others at full volume.
 */
using System;
using UnityEngine;

[Serializable]
public class ExplosionSound : MonoBehaviour {
	
	public AudioClip explosionSound;
	
	public AudioClip DropFlashlight;
	
	public AudioClip HandGround;
	
	public AudioClip TheEnd;
	
	public virtual void  explosion() {
		this.audio.PlayOneShot(explosionSound, 0.7f);
	}
	
	public virtual void  dropFlashlight() {
		this.audio.PlayOneShot(DropFlashlight, 1);
	}
	
	public virtual void  handGround() {
		this.audio.PlayOneShot(HandGround, 1);
	}
	
	public virtual void  theEnd() {
		this.audio.PlayOneShot(TheEnd, 1);
	}
}
