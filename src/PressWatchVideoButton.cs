using UnityEngine;

public class PressWatchVideoButton : MonoBehaviour {
	
	public GameObject OneMoreChanceMenu;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches )
			{
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					// Only logs and closes the menu. No health or game state changes here.
					Debug.Log("Whatching a video!!");		
					OneMoreChanceMenu.SetActive(false);
				}
			}	
		
	}
}
