/*
 * Hard difficulty button. When a touch ends on it, it plays the difficulty click, sets only the
 * hard flag, hides the other choices and the back button, shows the loading text and loads Scen1.
 */
using UnityEngine;

public class PressHardButton : MonoBehaviour {
	public GameObject difficultyHolder;
	public GameObject hardButton;
	public GameObject easyButton;
	public GameObject mediumButton;
	public GameObject ljudHolder;
	public GameObject loadingText;
	public GameObject backButton;
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches ){
			
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
					//play sound
					ljudHolder.GetComponent<SoundEffectsMenu>().clickDiff();
					
					// Because the flags are static and outlive scene loads, each one is set
					// explicitly rather than only the hard flag.
					BetweenSceneScript.difficultyEasy = false;
					BetweenSceneScript.difficultyMedium = false;
					BetweenSceneScript.difficultyHard = true;		
		
					//disable other buttons
					easyButton.SetActive(false);
					mediumButton.SetActive(false);
					backButton.SetActive(false);
					//show loading text
					loadingText.SetActive(true);
					//load game
					play();
					
			}
		}
	
	}

	public virtual void play(){		
		Application.LoadLevel("Scen1");
	}
	
}
