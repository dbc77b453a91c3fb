/*
 * A door guarded by fullUnlocked. When the flag is set, a touch that ends on this GUI texture
 * plays the door sound once per opening, starts the fade and OpenDoor, and disables
 * SidescrollControl. Otherwise it shows the locked text, plays the locked sound and starts the
 * text's timer. OpenDoor activates slendrina, waits half a second, moves the player and camera,
 * and restores control.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenFullVersionDoor : MonoBehaviour {
	public Transform playerPosition;
	public float playerX ;
	public float playerZ ;
	public Transform player ;
	public Transform target ;
	public GameObject blackFade ;
	public GameObject soundEffectsHolder ;
	public bool fullUnlocked  ;
	public GameObject textHolderDoorLocked ;
	public bool doorOpen ;
	public GameObject slendrina ;

    public virtual void Start() {
		// Start forces fullUnlocked to true, so the locked branch runs only if something clears
		// the flag after Start.
		fullUnlocked = true;
	}

	public virtual void  Update (){
		foreach (Touch touch in Input.touches) {
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){

				if( fullUnlocked ){
					if(doorOpen==false){
						doorOpen=true;
						soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorOpenClosed();
					}
					StartCoroutine(OpenDoor());
					StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
					player.GetComponent<SidescrollControl>().enabled=false;
				
				} else {
					textHolderDoorLocked.SetActive(true);
					soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorLocked();
					textHolderDoorLocked.GetComponent<TextDisapear>().timer();
				}
			}
		}
	}

	public virtual System.Collections.IEnumerator  OpenDoor (){
		slendrina.SetActive(true);
		yield return new WaitForSeconds (0.5f);
		playerPosition.transform.position = new Vector3(playerX,-1.338002f,playerZ);
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y,1.373329f,-1.832337f);
		player.GetComponent<SidescrollControl>().enabled=true;
		doorOpen=false;
	}

}
