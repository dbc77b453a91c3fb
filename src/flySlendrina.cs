/*
 * On player contact, subtracts damage from PlayerHealthOwn.health, flags SidescrollControl as hurt
 * and calls DecreaseHealthGas on healthHolder. It then sets its own playerHurt so that Update
 * starts recover, which sets healthBack after 4 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class flySlendrina : MonoBehaviour
{
	public GameObject healthHolder ;
	public bool playerHurt ;
	public bool healthBack ;
	public GameObject slendrina ;
	public float damage ;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// Clearing the flag in the same frame starts exactly one recover coroutine per hit.
		if(playerHurt){
			StartCoroutine(recover());
			playerHurt = false ;
		}
		if(healthBack){
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){
			healthHolder.GetComponent<PlayerHealthOwn>().health = healthHolder.GetComponent<PlayerHealthOwn>().health - damage;
			healthHolder.GetComponent<SidescrollControl>().playerHurt = true ;
			healthHolder.GetComponent<PlayerHealthOwn>().DecreaseHealthGas ();
			playerHurt = true ;
		}
	}
	
	public virtual IEnumerator recover ()
	{
		yield return new WaitForSeconds(4); 
		healthBack = true ;
	}
}
