using UnityEngine;

public class PressWatchVideoButton : MonoBehaviour {
	
	public GameObject OneMoreChanceMenu;
	public GameObject lastChance;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches )
			{
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					// Closes the menu and activates the object with StartLastChance, which
					// respawns the player.
					Debug.Log("Whatching a video!!");		
					OneMoreChanceMenu.SetActive(false);
					lastChance.SetActive(true);
				}
			}	
		
	}
}
