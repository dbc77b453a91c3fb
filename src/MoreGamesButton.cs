/*
 * Opens an external store web page when a touch ends on this object's GUI texture.
 */
using UnityEngine;

public class MoreGamesButton : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches )
			{
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					Application.OpenURL("http://play.google.com/store/apps/developer?id=ExampleStudio");
					
				}
			}
	}
}
