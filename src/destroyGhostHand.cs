/*
 * Destroys its GameObject 2 seconds of game time after Start; Update does nothing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class destroyGhostHand : MonoBehaviour
{
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds (2);
		Destroy (gameObject);
	}

	public virtual void Update ()
	{
	}
}
