/*
 * gasYes and gasNo start and stop the AudioSource on this GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class playGasSound : MonoBehaviour
{
	public AudioClip gas;

	public virtual void Start ()
	{
	}

	public virtual void gasYes ()
	{
		audio.Play ();
	}

	public virtual void gasNo ()
	{
		audio.Stop ();
	}
}
