/*
 * Handles a tap on this object's GUI texture as an attempt to go through a door. If the
 * PickUpObjects flag on doorNotBlocked says the door is no longer jammed, it starts the fade,
 * turns off player control and runs OpenDoor. OpenDoor moves the player and turns control back on.
 * Otherwise it shows the blocked text, starts its timer and plays the jammed sound.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class OpenJamedDoor : MonoBehaviour
{

	public Transform playerPosition;
	/// <summary>
	/// World x and z given to playerPosition after the wait. Its y is always set to -1.338002.
	/// </summary>
	public float playerX;
	public float playerZ;
	public Transform player;
	public Transform target;
	public GameObject blackFade;
	public GameObject soundEffectsHolder;
	public GameObject doorNotBlocked;
	public GameObject textHolderDoorBlocked;


	public void Start ()
	{
	}

	public void Update ()
	{

		// Only touches that end this frame over the GUI texture count, so a held finger does
		// nothing until it lifts.
		foreach (Touch touch in Input.touches)
			if(touch.phase == TouchPhase.Ended)
				if(guiTexture.HitTest(touch.position))
				{
					Debug.Log("Tryckt på knapp!");
					if(doorNotBlocked.GetComponent<PickUpObjects>().doorNotJamed)
					{
						StartCoroutine(OpenDoor());
						StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
						player.GetComponent<SidescrollControl>().enabled = false;
					}else{
						textHolderDoorBlocked.SetActive(true);
						textHolderDoorBlocked.GetComponent<TextDisapear>().timer();
						soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorJamed();

					}

				}
	}


	//När man använder sig av knappen "låsa upp"
	public IEnumerator OpenDoor()
	{

		soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorOpenClosed();
		// Control stays off for these 0.5 seconds, so the player can't walk during the move.
		yield return new WaitForSeconds(0.5f);

		playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);

		// The player is reset to local (0,1,0) after playerPosition moves.
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.404306f);
		
		player.GetComponent<SidescrollControl>().enabled = true;
	}
}
