/*
 * One-shot trigger that plays the bat sound and activates the bats when the player enters, then
 * destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class BatTrigger : MonoBehaviour {
	
	public GameObject bats;
	
	public GameObject soundEffectsHolder;
	
	public virtual void OnTriggerEnter( Collider other) {
		if (other.transform.tag == "Player") {
			soundEffectsHolder.GetComponent<SoundEffectsScript>().batsSound();
			bats.SetActive(true);
			Destroy(this.gameObject);
		}
	}
}
