/*
 * Easy difficulty button. On a finished touch over its texture it plays the difficulty click, sets
 * only the easy flag, hides the other choices and the back button, shows the loading text and
 * loads Scen1.
 */
using UnityEngine;

public class PressEasyButton : MonoBehaviour {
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
					
					// All three static flags are written, so a choice left from an earlier visit
					// to the menu cannot stay set.
					BetweenSceneScript.difficultyEasy = true;
					BetweenSceneScript.difficultyMedium = false;
					BetweenSceneScript.difficultyHard = false;		
		
					//disable other buttons
					hardButton.SetActive(false);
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
