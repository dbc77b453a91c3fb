using UnityEngine;

public class PressBackButton : MonoBehaviour {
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
					
						// Goes back from the difficulty menu to the start menu, the reverse of
						// PressPlay.
						StartMenu.SetActive(true);
						DifficultyMenu.SetActive(false);
				}
			}	
	}
}
