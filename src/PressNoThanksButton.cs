using UnityEngine;

public class PressNoThanksButton : MonoBehaviour {
	
	public GameObject player;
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
					
					// Declines the extra chance: ends the game through the health script and
					// closes the offer.
					player.GetComponent<PlayerHealthOwn>().gameOverAfterVideo();
					OneMoreChanceMenu.SetActive(false);
					
				}
			}	
	}
}
