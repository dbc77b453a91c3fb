using UnityEngine;

public class PressNoButton : MonoBehaviour {
	public GameObject quitGameMenu;
	public GameObject player;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches ){
			
			
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{

				// Closes the quit dialog and gives the player control again.
				quitGameMenu.SetActive(false);
				player.GetComponent<SidescrollControl>().enabled = true;
				//resume time
				Time.timeScale = 1;
				
			}
		}	

	}
}
