/*
 * Opens the help menu when a touch ends on this texture, with a click sound, and hides the main
 * menu buttons. CloseHelpMenu reverses the same five objects.
 */
using UnityEngine;

public class PressHelpButton : MonoBehaviour {
	public GameObject HelpMenu;
	public GameObject PlayButton;
	public GameObject QuitButton;
	public GameObject WebButton;
	public GameObject HelpButton;
	public GameObject ljudHolder;

// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches )
			{
				// The Ended phase makes the action fire on release, once per touch.
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
						//play sound
						ljudHolder.GetComponent<SoundEffectsMenu>().click();
					
						HelpMenu.SetActive(true);
						PlayButton.SetActive(false);
						QuitButton.SetActive(false);
						WebButton.SetActive(false);
						HelpButton.SetActive(false);
				}
			}
	}
}
