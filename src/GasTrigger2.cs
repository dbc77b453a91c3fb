/*
 * Mirrors whether the Player stands inside this trigger into PickUpObjects.standInPosGas2 on the
 * linked object, setting it true on enter and false on exit.
 */
using UnityEngine;

[System.Serializable]
public class GasTrigger2 : MonoBehaviour {


	public GameObject checkStandInPos;

	public void Start () {

	}

	public void Update () {

	}

	public void OnTriggerEnter (Collider other) {
	    if(other.transform.tag=="Player"){
	        
	        checkStandInPos.GetComponent<PickUpObjects>().standInPosGas2 = true;
	    }
	}

	public void OnTriggerExit(Collider other){
	    if(other.transform.tag=="Player"){
			
			checkStandInPos.GetComponent<PickUpObjects>().standInPosGas2 = false;

	    }
	}
}
