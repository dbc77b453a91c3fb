/*
 * Destroys its GameObject 5 seconds of game time after Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class destroyDirt : MonoBehaviour
{
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds (5);
		Destroy (gameObject);
	}
}
