/*
 * When the Player enters this trigger, plays the WindowRoom4 animation and the windowClose sound,
 * then destroys this trigger so it fires only once.
 */
using System;
using UnityEngine;

[Serializable]
public class WindowCloseScript : MonoBehaviour
{
	public GameObject WindowAnim;
	public GameObject soundEffectsHolder;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if ((other.transform.tag == "Player")) {
			WindowAnim.animation.Play ("WindowRoom4");
			soundEffectsHolder.GetComponent<SoundEffectsScript>().windowClose();
			Destroy (gameObject);
		}
	}
}
