/*
 * A one-shot trigger: when the player enters, it shows the hand, plays its sound and destroys
 * itself so it cannot fire again.
 */
using UnityEngine;

public class HandWindowtrigger : MonoBehaviour {
	public GameObject hand;
	public GameObject soundEffectsHolder;
	// Use this for initialization
	void Start () {
	}
	void OnTriggerEnter(Collider other) {
		if(other.transform.tag == "Player") {
			hand.SetActive(true);		
			soundEffectsHolder.GetComponent<SoundEffectsScript>().handWindow();
			Destroy (this.gameObject);
		}
	}
}
