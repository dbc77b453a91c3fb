/*
 * When a Skelett-tagged collider enters this trigger, plays the collapse sounds, stops the walk
 * animation, spawns the key, sinks the parts and later removes both the skelett and this trigger.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class skelettRasarIhop : MonoBehaviour
{
	public Component animation;
	public GameObject skelett;
	public GameObject skelettKropp;
	public GameObject skelettdelar;
	public GameObject key;
	public GameObject keyPositionSpawn;
	public GameObject soundEffectsHolder;

	public virtual void Start ()
	{
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if ((other.transform.tag == "Skelett")) {
			skelettwalks ();
		}
	}

	public virtual void skelettwalks ()
	{
		soundEffectsHolder.GetComponent<SoundEffectsScript>().skelettRasarIhop();
		StartCoroutine (soundEffectsHolder.GetComponent<SoundEffectsScript>().skelettRasar());
		skelett.animation.Stop ("SkelettForwardAnim2");
		skelett.GetComponent<BoxCollider>().enabled = false;
		skelettKropp.GetComponent<Animation>().enabled = false;
		StartCoroutine (skelettSjunker ());
	}

	public virtual IEnumerator skelettSjunker ()
	{
		Instantiate (key, keyPositionSpawn.transform.position, transform.rotation);
		yield return new WaitForSeconds (0.5f);
		skelettdelar.animation.Play ("skelettDelarSjunkerAnim2");
		// Destruction comes 7.5 s after the trigger (0.5 + 7), long after the 0.8 s skelettRasar
		// coroutine, also running on this component, has finished.
		yield return new WaitForSeconds (7);
		Destroy (skelett);
		Destroy (gameObject);
	}
}
