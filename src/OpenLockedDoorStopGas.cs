/*
 * Locked-door handler that also calls gasNo on the playGasSound component whenever the door is
 * opened. On a tap with doorUnlocked false, one key is spent if keys is above zero. Otherwise the
 * locked text and sound are shown. Later taps open without a key. Both opening paths start
 * OpenDoor and the fade, turn off player control and call gasNo. OpenDoor sets doorUnlocked, waits
 * half a second, moves the player and turns control back on.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class OpenLockedDoorStopGas : MonoBehaviour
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
	/// Set inside OpenDoor and never cleared here, so only the first opening spends a key.
	/// </summary>
	public bool doorUnlocked;

	public GameObject textHolderKeyUsed;
	public GameObject textHolderDoorLocked;
	public GameObject gasSoundHolder;
	/// <summary>
	/// Guards the unlock or open sound so it plays once per transition. OpenDoor clears it when the
	/// move is done.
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
							textHolderKeyUsed.SetActive(true);
							keyCountHolder.GetComponent<keyCounter>().countDownKey();
							if (doorOpen == false)
							{
								doorOpen = true;
								soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorUnLocked();
							}
							StartCoroutine(OpenDoor());
							// In the key branch gasNo follows StartCoroutine. Because doorUnlocked
							// is set before the coroutine's first yield, it is already true when
							// gasNo runs.
							gasSoundHolder.GetComponent<playGasSound>().gasNo();
							StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
							player.GetComponent<SidescrollControl>().enabled = false;
							textHolderKeyUsed.GetComponent<TextDisapear>().timer();
						}else{
							// A tap with no keys never calls gasNo or OpenDoor, so the door stays
							// locked.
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
						// In the unlocked branch gasNo is called after control is turned off, on
						// every later opening.
						gasSoundHolder.GetComponent<playGasSound>().gasNo();
					}
		
	}

	public IEnumerator OpenDoor()
	{
		doorUnlocked = true;
		yield return new WaitForSeconds(0.5f);
		
		playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
		
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.404306f);
		
		player.GetComponent<SidescrollControl>().enabled = true;

		doorOpen = false;
	}
}
