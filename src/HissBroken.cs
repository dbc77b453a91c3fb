/*
 * Each tap on this button's GUI texture shows the linked text holder and calls its
 * TextDisapear.timer again.
 */
using UnityEngine;

[System.Serializable]
public class HissBroken : MonoBehaviour {

	public GameObject textHolderHissBroken;

	public void Start () {
	}

	public void Update () {
		foreach (Touch touch in Input.touches) {
	        if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)) {
	        	textHolderHissBroken.SetActive(true);
	        	textHolderHissBroken.GetComponent<TextDisapear>().timer();
	        	
	        }
	    }
	}
}
