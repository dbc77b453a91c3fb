/*
 * Runs a stair transition that also sets the ambient rain level. A tap fades the screen, plays the
 * stair sound and locks control. After 0.5 seconds OpenDoor sets the rain source volume to
 * rainVolume, places the player and camera, and hands control back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GoStairsAndVolumeChange : MonoBehaviour {

	public Transform playerPosition;
	public float playerX;
	public float playerZ;

	public Transform player;
	public Transform target;

	public GameObject blackFade;

	public GameObject soundEffectsHolder;
	public GameObject rainSoundHolder;
	/// <summary>
	/// This value is written to the rain AudioSource volume, whose range is 0 to 1.
	/// </summary>
	public float rainVolume;

	public bool doorOpen;

	public void Start () {
	}

	public void Update () {
		foreach (Touch touch in Input.touches) {
	        if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)) {
	        	
	        		// doorOpen gates only the stair sound, keeping it from replaying during the
	        		// half-second wait, while the fade and move still restart on each tap.
	        		if(doorOpen == false){
	        			doorOpen = true;

	            			soundEffectsHolder.GetComponent<SoundEffectsScript>().WalkStairs();       			
	            		}
	        		
	        		
	            	StartCoroutine(OpenDoor());
					
					StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
					
					player.GetComponent<SidescrollControl>().enabled = false;

	                        
	        }
	    }
	}
	public IEnumerator OpenDoor (){
			yield return new WaitForSeconds (0.5f);
			
			
			rainSoundHolder.audio.volume = rainVolume;
			
					
			playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
			player.transform. localPosition = new Vector3(0, 1, 0);
			Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.832337f);
			player.GetComponent<SidescrollControl>().enabled = true;
			
			doorOpen = false;
	}
}
