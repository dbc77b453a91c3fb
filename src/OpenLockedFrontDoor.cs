/*
 * Front-door handler that spends a key on the first opening. Each opening through OpenDoor also
 * activates slendrina, destroys the rain object and sets the rain sound volume to 0.4. A tap on
 * the GUI texture with doorUnlocked false needs keys above zero, or else it shows the locked text
 * and plays the locked sound. Once unlocked, taps open without a key. Every opening starts the
 * fade and turns off player control until OpenDoor finishes moving the player.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class OpenLockedFrontDoor : MonoBehaviour
{

	public Transform playerPosition;
	public float playerX;
	public float playerZ;
	public Transform player;
	public Transform target;
	public GameObject blackFade;
	public GameObject soundEffectsHolder;
	public GameObject keyCountHolder;

	public bool doorUnlocked;

	public GameObject textHolderKeyUsed;
	public GameObject textHolderDoorLocked;

	/// <summary>
	/// Destroyed on every OpenDoor call.
	/// </summary>
	public GameObject rain;
	/// <summary>
	/// Its AudioSource volume is set to a fixed 0.4 on every opening, so it doesn't build up over
	/// repeated passes.
	/// </summary>
	public GameObject rainSoundHolder;

	public GameObject slendrina;
	public bool doorOpen;


	public void Start ()
	{
	}

	public void Update ()
	{
		foreach (Touch touch in Input.touches)
			if(touch.phase == TouchPhase.Ended)
				if(guiTexture.HitTest(touch.position))
					if (doorUnlocked == false)
						if (keyCountHolder.GetComponent<keyCounter>().keys > 0)
						{
							// Unlike the other locked doors, this key branch shows no key-used
							// text. It plays the unlock sound and calls countDownKey.
							if (doorOpen == false)
							{
								doorOpen = true;
								soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorUnLocked();
							}
							keyCountHolder.GetComponent<keyCounter>().countDownKey();
							StartCoroutine(OpenDoor());
							StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
							player.GetComponent<SidescrollControl>().enabled = false;
						}else{
							Debug.Log("Door is locked!!!");
							
							textHolderDoorLocked.SetActive(true);

							soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorLocked();
							textHolderDoorLocked.GetComponent<TextDisapear>().timer();
						}
					else
					{
						if (doorOpen == false)
						{
							doorOpen = true;
							soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorOpenClosed();
						}
						StartCoroutine(OpenDoor());
						StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
						player.GetComponent<SidescrollControl>().enabled = false;
					}
		
	}

	public IEnumerator OpenDoor()
	{
		slendrina.SetActive(true);
		Destroy(rain);
		rainSoundHolder.audio.volume = 0.4f;
		// Set before the 0.5-second wait. Taps that end in the same frame or during the wait take
		// the unlocked branch and spend no key.
		doorUnlocked = true;
		yield return new WaitForSeconds(0.5f);
		
		playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
		
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.404306f);
		
		player.GetComponent<SidescrollControl>().enabled = true;

		doorOpen = false;
	}
}
