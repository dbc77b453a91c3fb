/*
 * Moves the player to a set spot when a touch ends on this object's GUI texture. Update starts a
 * screen fade and the OpenDoor coroutine, and turns off SidescrollControl. OpenDoor waits half a
 * second, places the player and camera, then turns the control back on.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenDoor2 : MonoBehaviour {
	public Transform playerPosition;
	public float playerX ;
	public float playerZ ;
	public Transform player ;
	public Transform target ;
	public GameObject blackFade ;
	public GameObject soundEffectsHolder ;
	public bool doorOpen ;

	public virtual void  Start (){}

	public virtual void  Update (){
		foreach(Touch touch in Input.touches){
			// Only touches that end inside the GUI texture count. doorOpen gates just the sound,
			// so every such touch still starts both coroutines and disables control.
			if(touch.phase == TouchPhase.Ended&& guiTexture.HitTest(touch.position)){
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
		yield return new WaitForSeconds (0.5f);
		playerPosition.transform.position = new Vector3(playerX,-1.338002f,playerZ);
		// A local position of (0,1,0) puts the player one unit above its parent's origin once
		// playerPosition has been moved.
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y,1.373329f,-1.832337f);
		player.GetComponent<SidescrollControl>().enabled=true;
		doorOpen=false;
	}

}
