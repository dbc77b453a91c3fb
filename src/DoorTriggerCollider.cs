/*
 * Shows doorButton while an object tagged Player is inside this trigger and hides it again when
 * that object leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorTriggerCollider : MonoBehaviour {
	
	public GameObject doorButton;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter( Collider other) {
		if (other.transform.tag == "Player") doorButton.SetActive(true);
	}
	public virtual void OnTriggerExit( Collider other) {
		if (other.transform.tag == "Player") doorButton.SetActive(false);
	}
}
