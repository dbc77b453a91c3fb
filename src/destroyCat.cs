/*
 * Destroys its GameObject 15 seconds of game time after Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class destroyCat : MonoBehaviour
{
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds (15);
		Destroy (gameObject);
	}
}
