/*
 * Works like the plain jammed-door handler, but a doorOpen flag keeps the open sound from playing
 * more than once per transition. A tap on the GUI texture opens the door only while PickUpObjects
 * on doorNotBlocked reports it unjammed. Opening starts the fade, turns off control and runs
 * OpenDoor. OpenDoor moves the player after half a second, turns control back on and clears the
 * flag.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class OpenJamedDoor2 : MonoBehaviour
{

	public Transform playerPosition;
	public float playerX;
	public float playerZ;
	public Transform player;
	public Transform target;
	public GameObject blackFade;
	public GameObject soundEffectsHolder;
	public GameObject doorNotBlocked;
	public GameObject textHolderDoorBlocked;

	/// <summary>
	/// True from the first valid tap until OpenDoor finishes. Taps during the 0.5-second wait skip
	/// the sound but still start another OpenDoor.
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
				{
					Debug.Log("Tryckt på knapp!");
					if(doorNotBlocked.GetComponent<PickUpObjects>().doorNotJamed)
					{
						// Here, unlike the jammed-door version, the open sound is played in Update
						// and not inside OpenDoor.
						if (doorOpen == false)
						{
							doorOpen = true;
							soundEffectsHolder.GetComponent<SoundEffectsScript>().DoorOpenClosed();
						}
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
		yield return new WaitForSeconds(0.5f);
		
		playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
		
		player.transform.localPosition = new Vector3(0,1,0);
		Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.404306f);
		
		player.GetComponent<SidescrollControl>().enabled = true;

		// Clearing the flag last lets the next tap after arrival play the sound again.
		doorOpen = false;
	}
}
