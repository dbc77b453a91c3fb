/*
 * Teleports the player through a door and, unless momDead is set, puts mom back at a fixed local
 * position. Update handles a touch that ends on this GUI texture: it plays the door sound once
 * while doorOpen is false, then starts the fade and OpenDoor and turns SidescrollControl off.
 * OpenDoor resets mom before the half-second wait, then places the player and camera and
 * re-enables control.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenDoorResetMom : MonoBehaviour {
	public Transform playerPosition;
	public float playerX ;
	public float playerZ ;
	public Transform player ;
	public Transform target ;
	public GameObject blackFade ;
	public GameObject soundEffectsHolder ;
	public Transform mom ;
	public bool momDead  ;
	public bool doorOpen ;

	public virtual void  Start (){}

	public virtual void  Update (){
		foreach(Touch touch  in Input.touches) {
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
				if(doorOpen==false){
					doorOpen=true;
					soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorOpenClosed();
				}
				StartCoroutine(OpenDoor());
				StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
				player.GetComponent<SidescrollControl>().enabled=false;
			}
		}
	}

	public virtual System.Collections.IEnumerator  OpenDoor (){
		if(momDead==false){
			mom.transform.localPosition = new Vector3(-11.67169f,-0.8495214f,1.825155f);
			// Clears MomWalk's roarHasPlayed flag together with the position reset.
			mom.GetComponent<MomWalk>().roarHasPlayed=false;
		}
		yield return new WaitForSeconds (0.5f);
		playerPosition.transform.position = new Vector3(playerX,-1.338002f,playerZ);
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y,1.373329f,-1.832337f);
		player.GetComponent<SidescrollControl>().enabled=true;
		doorOpen=false;
	}

}
