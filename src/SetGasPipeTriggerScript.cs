/*
 * Tracks whether the player stands inside this trigger. Update shows the pipe-on texture when the
 * player is inside and haveGasPipe is true, and the off texture whenever the player is outside.
 * Entering without the pipe shows the gas warning text, and leaving hides it.
 */
using UnityEngine;

[System.Serializable]
public class SetGasPipeTriggerScript : MonoBehaviour
{
	public GameObject textHolderGasKills ;
	public bool haveGasPipe ;
	public bool standInPosition ;
	
	public Texture2D gasPipeOff ;
	public Texture2D gasPipeOn ;
	public GUITexture gasPipeTexture ;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// While the player is inside without the pipe, the texture is left unchanged. haveGasPipe
		// is not set in this class.
		if (standInPosition){
			if(haveGasPipe){
				gasPipeTexture.texture = gasPipeOn ;
			}
		}
		else{
			gasPipeTexture.texture = gasPipeOff;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.transform.tag == "Player"){
			standInPosition = true ;
			if(haveGasPipe == false){
				textHolderGasKills.SetActive(true) ;
			}
		}
	}
	
	public virtual void OnTriggerExit (Collider other)
	{
		if (other.transform.tag == "Player"){
			standInPosition = false ;
			textHolderGasKills.SetActive(false) ;
		}
	}
}
