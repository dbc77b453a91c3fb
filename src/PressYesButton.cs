using UnityEngine;

public class PressYesButton : MonoBehaviour {


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches ){
			
			
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{

				//load menu
				Application.LoadLevel("Menu");
				//resume time
				Time.timeScale = 1;
				
			}
		}			
	}
}
