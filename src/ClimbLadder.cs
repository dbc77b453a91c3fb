/*
 * Turns a tapped on-screen button into a ladder transition. It plays the climb sound, starts the
 * screen fade and freezes the player's side-scroll control. Half a second later it moves the
 * player and camera to the destination and restores control.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ClimbLadder : MonoBehaviour {

	public Transform playerPosition;
	public float playerX;
	public float playerZ;

	public Transform player;
	public Transform target;

	public GameObject blackFade;

	public GameObject soundEffectsHolder;



	public bool doorOpen;

	public void Start () {
	}

	public void Update () {
		foreach (Touch touch in Input.touches) {
	        if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)) {
	        	
	        		// doorOpen gates only the sound, so taps before the coroutine clears it still
	        		// rerun the move, fade and control lock, but without the climb sound.
	        		if(doorOpen == false){
	        			doorOpen = true;

	            			soundEffectsHolder.GetComponent<SoundEffectsScript>().climbLadder();       			
	            		}
	        		
	        		
	            	StartCoroutine(OpenDoor());
					
					StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
					
					player.GetComponent<SidescrollControl>().enabled = false;

	                        
	        }
	    }
	}
	public IEnumerator OpenDoor (){
			yield return new WaitForSeconds (0.5f);
			playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
			player.transform. localPosition = new Vector3(0, 1, 0);
			Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.832337f);
			player.GetComponent<SidescrollControl>().enabled = true;
			
			// Cleared only after the move, so the climb sound can play again on the next use.
			doorOpen = false;
	}
}
