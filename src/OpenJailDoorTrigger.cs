/*
 * Tracks whether the player stands in the jail door trigger and sets the key icon to match. The
 * "on" texture shows only when the player stands there with haveJailKey set.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenJailDoorTrigger : MonoBehaviour {
	public GameObject textHolderJailKey ;
	public bool haveJailKey ;
	public bool standInPosition ;
	public Texture2D JailKeyOff ;
	public Texture2D JailKeyOn ;
	public GUITexture JailKey ;

	public virtual void  Start (){}

	public virtual void  Update (){
		// Standing in position without the key leaves the texture as it was.
		if(standInPosition){
			if(haveJailKey){
				JailKey.texture=JailKeyOn;
			}
		}else{
			JailKey.texture=JailKeyOff;
		}
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.transform.tag =="Player"){
			standInPosition = true;
			// The hint text appears on entry only when the player has no key, and leaving the
			// trigger always hides it.
			if(haveJailKey==false)
			textHolderJailKey.SetActive(true);
		}
	}

	public virtual void  OnTriggerExit ( Collider other  ){
		if(other.transform.tag =="Player"){
			standInPosition = false;
			textHolderJailKey.SetActive(false);
		}
	}

}
