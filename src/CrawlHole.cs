/*
 * Uses the same tap-to-transition flow as the ladder button, but with the crawl sound. A tap on
 * its GUI texture fades the screen and disables SidescrollControl. After 0.5 seconds it places the
 * player at playerX and playerZ at a fixed height and re-enables control.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CrawlHole : MonoBehaviour {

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
		// Every touch that ends over this object's GUI texture in a frame starts the transition,
		// so two fingers lifting together start it twice.
		foreach (Touch touch in Input.touches) {
	        if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)) {
	        	
	        		if(doorOpen == false){
	        			doorOpen = true;

	            			soundEffectsHolder.GetComponent<SoundEffectsScript>().crawl();       			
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
			
			doorOpen = false;
	}
}
