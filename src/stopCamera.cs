/*
 * Turns the SmoothFollow2D component on cameraStop's object off while the Player is inside this
 * trigger, and back on when the Player leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class stopCamera : MonoBehaviour
{
	public SmoothFollow2D cameraStop;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if ((other.transform.tag == "Player")) {
			cameraStop.GetComponent<SmoothFollow2D>().enabled = false;
		}
	}

	public virtual void OnTriggerExit (Collider other)
	{
		if ((other.transform.tag == "Player")) {
			cameraStop.GetComponent<SmoothFollow2D>().enabled = true;
		}
	}
}
