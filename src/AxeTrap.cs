/*
 * Subtracts 40 health from the player on contact, disables the axe collider so a swing hits only
 * once, and the next Update turns that hit into a recover coroutine that opens a healthBack
 * window.
 */
using System;
using UnityEngine;

[Serializable]
public class AxeTrap : MonoBehaviour {
	
	public GameObject healthHolder;
	
	public GameObject axeCollider;
	
	public virtual System.Collections.IEnumerator Start() {
		// The axe collider stays live for the first second after this component starts.
		yield return new WaitForSeconds(1);
		axeCollider.GetComponent<BoxCollider>().enabled = false;
	}
	
	public bool playerHurt;
	
	public bool healthBack;
	
	public virtual void Update() {
		if (playerHurt) {
			StartCoroutine(recover());
			playerHurt = false;
		}
	}
	public virtual void OnTriggerEnter( Collider other) {
		if (other.transform.tag == "Player") {
			healthHolder.GetComponent<PlayerHealthOwn>().health = healthHolder.GetComponent<PlayerHealthOwn>().health - 40;
			healthHolder.GetComponent<PlayerHealthOwn>().DecreaseHealthGas();
			healthHolder.GetComponent<SidescrollControl>().playerHurt = true;
			playerHurt = true;
			// this is for health back
			healthBack = false;
			axeCollider.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	public virtual System.Collections.IEnumerator recover() {
		// healthBack is true from 4 to 19 seconds after the coroutine starts.
		yield return new WaitForSeconds(4);
		healthBack = true;
		yield return new WaitForSeconds(15);
		healthBack = false;
	}
}
