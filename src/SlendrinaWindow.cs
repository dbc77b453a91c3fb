/*
 * When the player enters, plays the window animation and sound. After 2 seconds it destroys the
 * animation object and this trigger object, so the trigger works once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SlendrinaWindow : MonoBehaviour
{
	public GameObject slendrinaWindowAnim ;
	public GameObject soundEffectsHolder ;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Returning IEnumerator makes Unity run this trigger handler as a coroutine, which allows the
	/// wait.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.transform.tag == "Player"){
			slendrinaWindowAnim.animation.Play("SlendrinaWindow");
			soundEffectsHolder.GetComponent<SoundEffectsScript>().slendrinaWindow();
			yield return new WaitForSeconds(2);
			Destroy(slendrinaWindowAnim);
			Destroy(gameObject);
		}
	}
}
