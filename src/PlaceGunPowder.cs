/*
 * Swaps the gunPowder GUI texture depending on whether the player stands in this trigger and has
 * powder. Each frame, Update shows gunPowderOff outside the trigger and gunPowderOn inside when
 * havegunPowder is true. Entering without powder shows the hint text, and leaving hides it.
 */
using UnityEngine;


[System.Serializable]
public class PlaceGunPowder : MonoBehaviour
{
	public GameObject textHoldergunPowderKey;
	public bool havegunPowder;
	public bool standInPosition;
	public Texture2D gunPowderOff;
	public Texture2D gunPowderOn;
	public GUITexture gunPowder;

	public void Start ()
	{
	}

	public void Update () {
		// Inside the trigger without powder, the texture is left as it is and isn't reset to Off.
		if (standInPosition)
		{
			if (havegunPowder) gunPowder.texture = gunPowderOn;
		}else{
			gunPowder.texture = gunPowderOff;
		}
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			standInPosition = true;

			// The hint appears only when entering without powder. If havegunPowder changes while
			// the player stays inside, the hint doesn't change.
			if (havegunPowder == false) textHoldergunPowderKey.SetActive(true);
		}
	}

	public void OnTriggerExit(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			standInPosition = false;
			textHoldergunPowderKey.SetActive(false);
		}
	}
}
