/*
 * Runs a scripted meeting when colliders enter this trigger. A "Player" entry freezes sidescroll
 * control, stops footsteps, hides both pil objects, shows the lighter and starts a timed dialogue
 * coroutine that ends by playing the girl's walk animation. A later "girl" entry restores control,
 * shows girlOnPlayer and destroys girlParent and trigger.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MeetGirlTrigger : MonoBehaviour
{
	public GameObject playerControl,pilLeft,pilRight,playerAnim,playerText1,playerText2,playerText3,playerText4;
	public GameObject girlAnimHolder,footstepHolder,girlText1,girlText2;
	public GameObject girlOnPlayer,trigger,girlParent;
	public GameObject lighter;
	
	public void Start(){
		
	}
	
	public void Update(){
		
	}
	
	public void OnTriggerEnter(Collider other){
		
		if(other.transform.tag == "Player"){
			playerControl.GetComponent<SidescrollControl>().enabled = false;
			playerAnim.animation.Play("Idle");
			footstepHolder.GetComponent<FootSteps>().stopwalk();
			pilLeft.SetActive(false);
			pilRight.SetActive(false);
			lighter.SetActive(true);
			StartCoroutine(talkWithGirl());
			
		}
		
		else if(other.transform.tag == "girl"){
			girlOnPlayer.SetActive(true);
			playerControl.GetComponent<SidescrollControl>().enabled = true;
			pilLeft.SetActive(true);
			pilRight.SetActive(true);
			Destroy(girlParent);
			Destroy(trigger);
		}
		
	}
	
	/// <summary>
	/// Toggles each text object on and off with fixed waits, 34.5 seconds in total before
	/// GirlWalkToPlayer plays.
	/// </summary>
	public IEnumerator talkWithGirl(){
		yield return new WaitForSeconds(1);
		playerText1.SetActive(true);
		yield return new WaitForSeconds(3);
		playerText1.SetActive(false);
		yield return new WaitForSeconds(3);
		playerText2.SetActive(true);
		yield return new WaitForSeconds(3);
		playerText2.SetActive(false);
		girlAnimHolder.animation.Play("GirlLookUp");
		yield return new WaitForSeconds(2);
		girlText1.SetActive(true);
		yield return new WaitForSeconds(2);
		girlText1.SetActive(false);
		yield return new WaitForSeconds(2);
		playerText3.SetActive(true);
		yield return new WaitForSeconds(2);
		playerText3.SetActive(false);
		yield return new WaitForSeconds(2);
		girlAnimHolder.animation.Play("GirlStandUp");
		yield return new WaitForSeconds(2);
		girlText2.SetActive(true);
		yield return new WaitForSeconds(4);
		girlText2.SetActive(false);
		yield return new WaitForSeconds(3);
		playerText4.SetActive(true);
		yield return new WaitForSeconds(2);
		playerText4.SetActive(false);
		yield return new WaitForSeconds(1.5f);
		// Control is not re-enabled here; only the "girl" branch of OnTriggerEnter turns it back
		// on.
		girlAnimHolder.animation.Play("GirlWalkToPlayer");
	}
	
	
}
