/*
 * Tracks whether the Player stands in this trigger and swaps the Lighter GUI texture to match.
 * Entering shows a hint when haveLighter is false, and exiting hides it.
 */
using UnityEngine;

[System.Serializable]
public class IsLighterReady : MonoBehaviour {

	public GameObject textHolderLighter;

	public bool haveLighter;
	public bool standInPosition;

	public Texture2D LighterOff;
	public Texture2D LighterOn;
	public GUITexture Lighter;

	public void Start () {
	}

	public void Update () {
		

		// When in position without the lighter, the texture is left unchanged instead of being set
		// to LighterOff.
		if(standInPosition){
			if(haveLighter){
				Lighter.texture = LighterOn;
			}
		} else {
			Lighter.texture = LighterOff;
		}
	}

	public void OnTriggerEnter (Collider other) {
	    if(other.transform.tag=="Player"){
			standInPosition = true;
			
	        if(haveLighter == false){
	    		textHolderLighter.SetActive(true);
	        }
	    }
	}

	public void OnTriggerExit(Collider other){
	    if(other.transform.tag=="Player"){
			standInPosition = false;
			
			textHolderLighter.SetActive(false);
	    }
	}
}
