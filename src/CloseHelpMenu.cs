/*
 * Closes the help menu when a touch ends on this object's GUI texture, playing a click and showing
 * the four main menu buttons again.
 */
using UnityEngine;

public class CloseHelpMenu : MonoBehaviour {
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
				// Only a touch that ended inside the texture counts, so a held or dragged finger
				// does nothing.
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
						//play sound
						ljudHolder.GetComponent<SoundEffectsMenu>().click();
					
						HelpMenu.SetActive(false);
						PlayButton.SetActive(true);
						QuitButton.SetActive(true);
						WebButton.SetActive(true);
						HelpButton.SetActive(true);
				}
			}
	}
}
