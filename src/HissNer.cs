/*
 * Acts as a power-gated transition button. When GameControls.hissHasPower on the linked object is
 * true, a tap plays the hissNer sound, fades the screen and locks control. After 0.5 seconds it
 * mutes the rain, then moves the player and camera. Otherwise it shows the blocked-door text and
 * plays knappLjud.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HissNer : MonoBehaviour {

	public Transform playerPosition;
	public float playerX;
	public float playerZ;

	public Transform player;
	public Transform target;

	public GameObject blackFade;

	public GameObject soundEffectsHolder;

	public GameObject hissHasPower;

	public GameObject textHolderDoorBlocked;

	public GameObject rainSoundHolder;

	public bool doorOpen;

	public void Start () {
	}

	public void Update () {
		foreach (Touch touch in Input.touches) {
	        if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)) {
	        	Debug.Log("Tryckt på knapp!");
	        	// The power flag is read fresh on every tap, so setting it elsewhere unlocks this
	        	// button with no reset needed here.
	        	if(hissHasPower.GetComponent<GameControls>().hissHasPower){
	        		if(doorOpen == false){
	        			doorOpen = true;
	            			soundEffectsHolder.GetComponent<SoundEffectsScript>().hissNer();       			
	            		}
	        		
	        		
	            	StartCoroutine(OpenDoor());
					
					StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
					
					player.GetComponent<SidescrollControl>().enabled = false;
				} else {
					// Each unpowered tap shows the text again and restarts its timer.
					textHolderDoorBlocked.SetActive(true);
				
				 	textHolderDoorBlocked.GetComponent<TextDisapear>().timer();
				 	
				 	soundEffectsHolder.GetComponent<SoundEffectsScript>().knappLjud();
				 }
	                        
	        }
	    }
	}
	public IEnumerator OpenDoor (){
			
			yield return new WaitForSeconds (0.5f);
			
			// Rain volume drops to 0 at the destination, unlike GoStairsAndVolumeChange, which
			// applies a configurable level.
			rainSoundHolder.audio.volume = 0;
			playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
			player.transform. localPosition = new Vector3(0, 1, 0);
			// The camera z here is -1.404306, closer than the -1.832337 used by the ladder, crawl
			// and stair buttons.
			Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.404306f);
			player.GetComponent<SidescrollControl>().enabled = true;
			
			doorOpen = false;
	}
}
