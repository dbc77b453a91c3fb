/*
 * Unlocks the jail door when this object's GUI texture is tapped while the player stands in the
 * OpenJailDoorTrigger zone. The tap starts jailKeyUsed and a FadeOutIn fade together and freezes
 * player control. Half a second later jailKeyUsed moves the player, restores control, enables
 * doorTrigger and destroys the key trigger and icon.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UseJailKey : MonoBehaviour
{

    public GameObject soundEffectsHolder;
    public GameObject jailKeyTexture;
    public GameObject JailKeyTrigger;
    public GameObject doorTrigger;
    public Transform playerPosition;
    public float playerX;
    public float playerZ;
    public Transform player;
    public Transform target;
    public GameObject blackFade;
    public GameObject slendrina;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && JailKeyTrigger.GetComponent<OpenJailDoorTrigger>().standInPosition)
            {
                StartCoroutine(jailKeyUsed());
                StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
                // jailKeyUsed has already run up to its first wait, so control stays off for that
                // half second and is turned back on by the coroutine.
                player.GetComponent<SidescrollControl>().enabled = false;
            }
        }
    }

    public virtual IEnumerator jailKeyUsed()
    {
        soundEffectsHolder.GetComponent<SoundEffectsScript>().jailDoorUnlock();
        slendrina.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // Same placement as SmashWall.OpenDoor: the holder goes to playerX, playerZ at a fixed
        // height, the player is reset inside it, and the main camera gets a fixed local offset.
        playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
        player.transform.localPosition = new Vector3(0, 1, 0);
        Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.832337f);
        player.GetComponent<SidescrollControl>().enabled = true;
        doorTrigger.SetActive(true);
        Destroy(JailKeyTrigger);
        Destroy(jailKeyTexture);
    }

}
