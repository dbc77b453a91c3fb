/*
 * Locked-door handler that also turns on the slendrina object whenever the door is used. A tap on
 * the GUI texture spends one key through countDownKey if doorUnlocked is false and keys is above
 * zero. It shows the locked feedback if there are no keys, and opens freely once unlocked. Every
 * opening starts the fade, turns off player control and runs OpenDoor. OpenDoor activates
 * slendrina, marks the door unlocked and moves the player after half a second.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class OpenLockedDoorActivateSlendrina : MonoBehaviour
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
	public GameObject slendrina;
	/// <summary>
	/// Set when a sound plays and cleared at the end of OpenDoor, so quick repeat taps play no
	/// second sound.
	/// </summary>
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
							// Here the key text and the key count come before the sound guard. The
							// key is spent even if a sound is already playing.
							textHolderKeyUsed.SetActive(true);
							keyCountHolder.GetComponent<keyCounter>().countDownKey();
							if (doorOpen == false)
							{
								doorOpen = true;
								soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorUnLocked();
							}
							StartCoroutine(OpenDoor());
							StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
							player.GetComponent<SidescrollControl>().enabled = false;
							textHolderKeyUsed.GetComponent<TextDisapear>().timer();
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
		// Runs on every pass through the door, not only the first, because OpenDoor is also
		// started from the unlocked branch.
		slendrina.SetActive(true);
		// Set before the wait, so a second tap in the same frame is already treated as unlocked
		// and costs no key.
		doorUnlocked = true;
		yield return new WaitForSeconds(0.5f);
		
		playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
		
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.404306f);
		
		player.GetComponent<SidescrollControl>().enabled = true;

		doorOpen = false;
	}
}
