/*
 * Deals the inspector-set damage to the player each time a Player-tagged collider enters, and it
 * never disables a collider, so repeated contact hits again.
 */
using System;
using UnityEngine;

[Serializable]
public class CatAttack : MonoBehaviour {
	
	public GameObject healthHolder;
	
	public virtual void Start() {
	}
	
	public bool playerHurt;
	
	public bool healthBack;
	
	public float damage;
	
	public virtual void Update() {
		if (playerHurt) {
			StartCoroutine(recover());
			playerHurt = false;
		}
	}
	public virtual void OnTriggerEnter( Collider other) {
		if (other.transform.tag == "Player") {
			healthHolder.GetComponent<PlayerHealthOwn>().health = healthHolder.GetComponent<PlayerHealthOwn>().health - damage;
			healthHolder.GetComponent<SidescrollControl>().playerHurt = true;
			healthHolder.GetComponent<PlayerHealthOwn>().DecreaseHealthGas();
			playerHurt = true;
		}
	}
	
	public virtual System.Collections.IEnumerator recover() {
		// healthBack becomes true 4 seconds after a hit and is never reset in this class.
		yield return new WaitForSeconds(4);
		healthBack = true;
	}
}
