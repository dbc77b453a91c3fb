/*
 * Runs a scripted scare when the player enters: movement is frozen, footsteps stop and the idle
 * animation plays, then timerDollBlood flickers the flashlight-off overlay and swaps doll for
 * doll2. After 2.8 seconds dollShowBlood gives back control, shows doll2 for 2 seconds, hides it
 * behind a brief blackout, reveals the key and destroys this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class DollAndBloodTrigger : MonoBehaviour {
	
	public GameObject doll;
	
	public GameObject doll2;
	
	public GameObject player;
	
	public GameObject footstep;
	
	public GameObject flashlightOff;
	
	public GameObject soundeffectsHolder;
	
	public GameObject animHolder;
	
	public GameObject key;
	
	public virtual void Start() {
	}
	public virtual void OnTriggerEnter( Collider other) {
		if (other.transform.tag == "Player") {
			// Control returns in dollShowBlood, 0.05 + 0.1 + 0.5 + 2.8 = 3.45 seconds after entry.
			player.GetComponent<SidescrollControl>().enabled = false;
			footstep.GetComponent<FootSteps>().stopwalk();
			animHolder.animation.CrossFade("Idle");
			soundeffectsHolder.GetComponent<SoundEffectsScript>().flashFlicker();
			StartCoroutine(timerDollBlood());
		}
	}
	public virtual System.Collections.IEnumerator timerDollBlood() {
		flashlightOff.SetActive(true);
		yield return new WaitForSeconds(0.05f);
		flashlightOff.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		flashlightOff.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		soundeffectsHolder.GetComponent<SoundEffectsScript>().flashLightOnOff();
		doll2.SetActive(true);
		doll.SetActive(false);
		yield return new WaitForSeconds(2.8f);
		StartCoroutine(dollShowBlood());
	}
	public virtual System.Collections.IEnumerator dollShowBlood() {
		soundeffectsHolder.GetComponent<SoundEffectsScript>().seeDollSound();
		player.GetComponent<SidescrollControl>().enabled = true;
		flashlightOff.SetActive(false);
		yield return new WaitForSeconds(2);
		flashlightOff.SetActive(true);
		doll2.SetActive(false);
		yield return new WaitForSeconds(0.05f);
		flashlightOff.SetActive(false);
		key.SetActive(true);
		// The object is destroyed only at the end, so the coroutines running on this component are
		// not cut short.
		Destroy(this.gameObject);
	}
	
}
