/*
 * Acts as a locked-door trigger. Each Player entry shows the locked text and plays the DoorJamed
 * sound, and leaving hides the text again.
 */
using UnityEngine;

[System.Serializable]
public class JamedDoor : MonoBehaviour {

	public GameObject textHolderDoorLocked;
	public GameObject soundEffectsHolder;
					

	public void Start () {
	}

	public void Update () {
	}

	public void OnTriggerEnter (Collider other) {
	    if(other.transform.tag=="Player"){
			
	        
	        textHolderDoorLocked.SetActive(true);
	        
	        soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorJamed();
	    }
	}

	public void OnTriggerExit(Collider other){
	    if(other.transform.tag=="Player"){
			
			textHolderDoorLocked.SetActive(false);
	    }
	}
}
