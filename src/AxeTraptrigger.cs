/*
 * One-shot trigger: when the player enters, it plays the trap sound, activates the axe and
 * destroys its own GameObject so it cannot fire again.
 */
using System;
using UnityEngine;

[Serializable]
public class AxeTraptrigger : MonoBehaviour {
	
	public GameObject axe;
	
	public GameObject soundEffectsHolder;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter( Collider other) {
		if (other.transform.tag == "Player") {
			soundEffectsHolder.GetComponent<SoundEffectsScript>().yxaTrap();
			axe.SetActive(true);
			Destroy(this.gameObject);
		}
	}
}
