/*
 * Removes its own game object 15 seconds after it starts, using a coroutine Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class slendrinaFlyDestroy : MonoBehaviour
{
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(15);
		Destroy(gameObject);
	}
	
	public virtual void Update ()
	{
	}
}
