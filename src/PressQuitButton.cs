/*
 * Plays a click and quits the application when a touch ends on this texture.
 */
using UnityEngine;



public class PressQuitButton : MonoBehaviour {
	public GameObject ljudHolder;
	

	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches )
			{
				// Acts on release only, matching the other menu buttons.
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					ljudHolder.GetComponent<SoundEffectsMenu>().click();
					Application.Quit();
					
				}
			}
		
	}
}
