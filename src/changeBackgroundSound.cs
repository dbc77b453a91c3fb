/*
 * Plays the rain clip on this object's AudioSource from Start; changeToCricker swaps in the
 * cricker clip and restarts playback from its beginning.
 */
using System;
using UnityEngine;

[Serializable]
public class changeBackgroundSound : MonoBehaviour
{
	public AudioClip rain;
	public AudioClip cricker;

	public virtual void Start ()
	{
		AudioSource aS = GetComponent<AudioSource>();
		aS.clip = rain;
		aS.Play ();
	}

	public virtual void changeToCricker ()
	{
		GetComponent<AudioSource>().clip = cricker;
		GetComponent<AudioSource>().Play ();
	}
}
