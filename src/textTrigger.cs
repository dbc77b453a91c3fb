/*
 * Shows textHolderDoorLocked while the Player is inside this trigger and hides it again on exit;
 * colliders with other tags are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class textTrigger : MonoBehaviour
{
	public GameObject textHolderDoorLocked;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if ((other.transform.tag == "Player")) {
			textHolderDoorLocked.SetActive (true);
		}
	}

	public virtual void OnTriggerExit (Collider other)
	{
		if ((other.transform.tag == "Player")) {
			textHolderDoorLocked.SetActive (false);
		}
	}
}
