/*
 * Lets the player break a wall in three taps on this object's GUI texture while standing in the
 * SmashWallTrigger zone. Each tap runs smashing, which breaks the next intact piece and blocks
 * further taps for two seconds through smashingOk. The third piece disables the trigger, sets
 * noMoreSmash and freezes player control. After a fade, OpenDoor moves the player on, restores
 * control and activates slendrina.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmashWall : MonoBehaviour
{

    public Transform playerPosition;
    public float playerX;
    public float playerZ;
    public Transform player;
    public Transform target;
    public GameObject blackFade;
    public GameObject soundEffectsHolder;
    public GameObject wallPiece1;
    public GameObject wallPiece2;
    public GameObject wallPiece3;
    public bool smashingOk;
    public bool wallPiece1Ok;
    public bool wallPiece2Ok;
    public bool wallPiece3Ok;
    public GameObject wallTrigger;
    public GameObject sledgeHammerTexture;
    public bool noMoreSmash;
    public GameObject slendrina;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            // StartCoroutine runs smashing up to its first yield at once, so smashingOk is already
            // true when the next touch in the same frame is checked.
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && wallTrigger.GetComponent<SmashWallTrigger>().standInPosition && smashingOk == false && noMoreSmash != true)
            {
                StartCoroutine(smashing());
            }
        }
    }

    public virtual IEnumerator smashing()
    {
        smashingOk = true;
        // Pieces break strictly in the order 1, 2, 3; each accepted tap advances exactly one step.
        if (wallPiece1Ok == false)
        {
            soundEffectsHolder.GetComponent<SoundEffectsScript>().smashWall();
            wallPiece1.animation.Play("wallPiece1Anim");
            wallPiece1Ok = true;
        }
        else
        {
            if (wallPiece2Ok == false)
            {
                soundEffectsHolder.GetComponent<SoundEffectsScript>().smashWall();
                wallPiece2.animation.Play("wallPiece2Anim");
                wallPiece2Ok = true;
            }
            else
            {
                if (wallPiece3Ok == false)
                {
                    soundEffectsHolder.GetComponent<SoundEffectsScript>().smashWall();
                    wallPiece3.animation.Play("wallPiece3Anim");
                    wallPiece3Ok = true;
                    wallTrigger.SetActive(false);
                    noMoreSmash = true;
                    player.GetComponent<SidescrollControl>().enabled = false;
                    // On the final piece the lock is held for this wait plus the closing two
                    // seconds, four in all, though noMoreSmash already blocks further taps.
                    yield return new WaitForSeconds(2);
                    StartCoroutine(blackFade.GetComponent<FadeOutIn>().Fading());
                    StartCoroutine(OpenDoor());
                }
            }
        }
        yield return new WaitForSeconds(2);
        smashingOk = false;
    }

    public virtual IEnumerator OpenDoor()
    {
        // The half-second wait starts after the fade coroutine has begun, so the teleport happens
        // partway into the fade.
        yield return new WaitForSeconds(0.5f);
        playerPosition.transform.position = new Vector3(playerX, -1.338002f, playerZ);
        player.transform.localPosition = new Vector3(0, 1, 0);
        Camera.main.transform.localPosition = new Vector3(target.position.y, 1.373329f, -1.832337f);
        player.GetComponent<SidescrollControl>().enabled = true;
        Destroy(sledgeHammerTexture);
        slendrina.SetActive(true);
    }

}
