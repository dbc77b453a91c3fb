/*
 * Handles the player being hit by two kinds of colliders. Objects tagged Skelett cost a fixed 40
 * health and also play collapse sounds and call skelettKiller, while objects tagged MomHand cost
 * momDamage. Both paths flag SidescrollControl and this component as hurt and clear healthBack.
 * Update then starts recover, which sets healthBack back to true after 4 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class CollideWithSkelett : MonoBehaviour {
	
	public GameObject skelettKiller;
	
	public GameObject mom;
	
	public GameObject healthHolder;
	
	public virtual void Start() {
	}
	
	public bool playerHurt;
	
	public bool healthBack;
	
	public GameObject playerAnim;
	
	public GameObject soundEffectsHolder;
	
	public float momDamage;
	
	public virtual void Update() {
		if (playerHurt) {
			StartCoroutine(recover());
			playerHurt = false;
		}
	}
	public virtual void OnTriggerEnter( Collider other) {
		if (other.transform.tag == "Skelett") {
			soundEffectsHolder.GetComponent<SoundEffectsScript>().skelettRasarIhop();
			// skelettRasar comes from the sound script, but StartCoroutine here makes this
			// component its owner, so it stops if this object is disabled.
			StartCoroutine(soundEffectsHolder.GetComponent<SoundEffectsScript>().skelettRasar());
			skelettKiller.GetComponent<skelettRasarIhop>().skelettwalks();
			healthHolder.GetComponent<PlayerHealthOwn>().health = healthHolder.GetComponent<PlayerHealthOwn>().health - 40;
			healthHolder.GetComponent<PlayerHealthOwn>().DecreaseHealthGas();
			healthHolder.GetComponent<SidescrollControl>().playerHurt = true;
			playerHurt = true;
			// this is for health back
			healthBack = false;
		} else if (other.transform.tag == "MomHand") {
			print("Mom Hitting Me!!!");
			soundEffectsHolder.GetComponent<SoundEffectsScript>().momHitPlayer();
			healthHolder.GetComponent<SidescrollControl>().playerHurt = true;
			healthHolder.GetComponent<PlayerHealthOwn>().health = healthHolder.GetComponent<PlayerHealthOwn>().health - momDamage;
			healthHolder.GetComponent<PlayerHealthOwn>().DecreaseHealthGas();
			playerHurt = true;
			// this is for health back
			healthBack = false;
		}
	}
	
	public virtual System.Collections.IEnumerator recover() {
		yield return new WaitForSeconds(4);
		healthBack = true;
	}
}
