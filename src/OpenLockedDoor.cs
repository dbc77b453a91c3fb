/*
 * Opens a locked door with a key on the first tap and freely on later taps. A tap on the GUI
 * texture checks doorUnlocked. If it is false and keyCounter.keys is above zero, it shows the
 * key-used text, calls countDownKey once and starts the fade and OpenDoor. With no keys, it shows
 * the locked text and plays the locked sound. Once unlocked, taps just play the open sound and
 * transition. OpenDoor sets doorUnlocked and then moves the player after 0.5 seconds.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class OpenLockedDoor : MonoBehaviour
{

	public Transform playerPosition;
	public float playerX;
	public float playerZ;
	public Transform player;
	public Transform target;
	public GameObject blackFade;
	public GameObject soundEffectsHolder;
	public GameObject keyCountHolder;

	/// <summary>
	/// Once OpenDoor sets it, nothing in this class sets it back, so the key is spent only once.
	/// </summary>
	public bool doorUnlocked;

	public GameObject textHolderKeyUsed;
	public GameObject textHolderDoorLocked;

	/// <summary>
	/// Keeps the unlock or open sound to one play per transition. OpenDoor clears it at the end.
	/// </summary>
	public bool doorOpen;

	public void Start ()
	{
	}

	public void Update ()
	{
		// The first else goes with the keys check and the second with doorUnlocked. With
		// doorUnlocked false and keys 0, the tap only gives locked feedback.
		foreach (Touch touch in Input.touches)
			if(touch.phase == TouchPhase.Ended)
				if(guiTexture.HitTest(touch.position))
					if (doorUnlocked == false)
						if (keyCountHolder.GetComponent<keyCounter>().keys > 0)
						{
							if (doorOpen == false)
							{
								doorOpen = true;
								soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorUnLocked();
							}
							textHolderKeyUsed.SetActive(true);
							keyCountHolder.GetComponent<keyCounter>().countDownKey();
							StartCoroutine(OpenDoor());
							StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
							player.GetComponent<SidescrollControl>().enabled = false;
							// The key-used text is turned on above and its timer is started here,
							// after the transition has begun.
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
		// This is set before the first yield, so it takes effect during StartCoroutine itself.
		// Another tap, even one ending in the same frame, takes the unlocked branch and spends no
		// key.
		doorUnlocked = true;
		yield return new WaitForSeconds(0.5f);
		
		playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
		
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.404306f);
		
		player.GetComponent<SidescrollControl>().enabled = true;

		doorOpen = false;
	}
}
