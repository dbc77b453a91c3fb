using UnityEngine;

public class PressPlay : MonoBehaviour {
	public GameObject StartMenu;
	public GameObject DifficultyMenu;
	public GameObject ljudHolder;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches )
			{
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					//play sound
					ljudHolder.GetComponent<SoundEffectsMenu>().click();
					
					// Swaps the start menu for the difficulty menu.
					StartMenu.SetActive(false);
					DifficultyMenu.SetActive(true);
				}
			}		
	}
}
