/*
 * Hurts the player while they stand in this trigger. Entering removes 50 health at once and flags
 * the hurt state. Every frame inside drains more health through DecreaseHealthGas. Leaving starts
 * a four-second timer that sets healthBack.
 */
using UnityEngine;
using System.Collections;

public class GasDamage : MonoBehaviour {
	public bool gasOnPlayer;
	public GameObject healthHolder;
	public bool startGas;
	public bool playerHurt;
	public bool healthBack;
	public bool playerDead;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(playerDead==false){
			if(gasOnPlayer==true){
			healthHolder.GetComponent<PlayerHealthOwn>().DecreaseHealthGas();
			}
		}
		
		
		// Runs only after the player has left. Clearing playerHurt right away means recover starts
		// once per hurt rather than every frame.
		if(gasOnPlayer==false){
			if(playerHurt==true){
				StartCoroutine(recover());
				playerHurt=false;
			}
		}
		
	}
	void OnTriggerEnter(Collider other) {
		if(other.transform.tag == "Player") {
			gasOnPlayer=true;
			healthHolder.GetComponent<PlayerHealthOwn>().health = healthHolder.GetComponent<PlayerHealthOwn>().health - 50;
			healthHolder.GetComponent<SidescrollControl>().playerHurt = true;
			playerHurt=true;
			
		}
	}
	void OnTriggerExit(Collider other) {
		if(other.transform.tag == "Player") {
			gasOnPlayer=false;
		}
	}
	IEnumerator recover() {
		yield return new WaitForSeconds(4);
		healthBack=true;
		
	}
}
