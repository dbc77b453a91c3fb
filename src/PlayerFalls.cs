/*
 * Plays a fall sequence when the player enters this trigger. The trigger handler hides the player,
 * flashlight, slendrina and both Pil objects, shows the falling object, plays a fall sound and
 * stops footsteps. After one second it starts teleportPlayer and sets playerHasFalling, and that
 * flag makes Update start one FadeOutIn fade. teleportPlayer waits half a second, moves the player
 * to playerX and playerZ at a fixed height, re-enables movement, and shows the standing and dirt
 * objects. Four seconds later, playerReady restores the player, flashlight and Pil objects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerFalls : MonoBehaviour {

    public GameObject player;
    public GameObject playerFalls;
    public GameObject flashLight;

    public Transform playerPosition;
    public float playerX;
    public float playerZ;

    public Transform playerPerson;
    public Transform target;

    public GameObject blackFade;

    public bool playerHasFalling;

    public GameObject slendrina;

    public GameObject playerStands;

    public GameObject footstepHolder;

    public GameObject PilLeft;
    public GameObject PilRight;

    public GameObject dirtFalling;

    public GameObject soundEffectsHolder;
    public GameObject rainSoundHolder;

    public virtual void  Start (){}
    public virtual void  Update (){

        // Starts one Fading coroutine when the flag is set, and clears the flag so the next frame
        // does not start another.
        if(playerHasFalling == true){  
            StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
            playerHasFalling = false;
        }        
    }
    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below delay the later
    /// steps without blocking the frame.
    /// </summary>
    public virtual IEnumerator  OnTriggerEnter ( Collider other  ){
        if(other.transform.tag == "Player"){
            player.SetActive(false);
            flashLight.SetActive(false);
            playerFalls.SetActive(true);

            slendrina.SetActive(false);

            PilLeft.SetActive(false);
            PilRight.SetActive(false);

            soundEffectsHolder.GetComponent<SoundEffectsScript>().playerFallFloor();

            footstepHolder.GetComponent<FootSteps>().stopwalk();
            yield return new WaitForSeconds(1);
            StartCoroutine(teleportPlayer());
            // The flag is set once teleportPlayer reaches its first wait, so the next Update
            // starts the fade while the teleport is still pending.
            playerHasFalling = true;
        }    
    }
    public virtual IEnumerator  teleportPlayer (){
        rainSoundHolder.audio.volume = 0.10f;
        yield return new WaitForSeconds(0.5f);
        playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
        player.transform.localPosition = new Vector3(0,1,0);
        
        Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.404306f);
        player.GetComponent<SidescrollControl>().enabled = true;
        
        playerStands.SetActive(true);
        dirtFalling.SetActive(true);

        // Update has already cleared the flag when it started the fade.
        playerHasFalling = false;
        playerFalls.SetActive(false);

        yield return new WaitForSeconds(4);
        playerReady();
    }
    public virtual void  playerReady (){
        playerStands.SetActive(false);
        player.SetActive(true);
        flashLight.SetActive(true);

        PilLeft.SetActive(true);
        PilRight.SetActive(true);
    }
}
