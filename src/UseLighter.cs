/*
 * Lights the fuse for the ending when this object's GUI texture is tapped while the player stands
 * in the IsLighterReady zone. Hiding lighterTexture on the tap makes this one-shot. Over about two
 * seconds, lighterUsed shows the burning fuse, hides slendrina, disables the trigger's box
 * colliders and player control, switches to endCamera, hides the player and starts
 * EndBlowUp.endBlow.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UseLighter : MonoBehaviour
{

    public GameObject soundEffectsHolder;
    public GUITexture lighterTexture;
    public GameObject lighterTrigger;
    public GameObject fuseOn;
    public GameObject slendrina;
    public GameObject endCamera;
    public GameObject player;
    public GameObject playerControll;
    public GameObject explosionHolder;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended && lighterTexture.enabled && guiTexture.HitTest(touch.position) && lighterTrigger.GetComponent<IsLighterReady>().standInPosition)
            {
                lighterTexture.enabled = false;
                StartCoroutine(lighterUsed());
            }
        }
    }

    public virtual IEnumerator lighterUsed()
    {
        soundEffectsHolder.GetComponent<SoundEffectsScript>().useLighter();
        yield return new WaitForSeconds(0.3f);
        fuseOn.SetActive(true);
        slendrina.SetActive(false);
        // Turning off every BoxCollider on the trigger stops that zone from reacting to the player
        // again.
        BoxCollider[] myColliders = lighterTrigger.GetComponents<BoxCollider>();
        foreach (BoxCollider collider in myColliders)
        {
            collider.enabled = false;
        }
        playerControll.GetComponent<SidescrollControl>().enabled = false;
        // The tap already hid the texture, and Update takes no tap on a hidden one.
        lighterTexture.enabled = false;
        // Together with the earlier 0.3 s wait, the ending camera takes over 2 s after the tap.
        yield return new WaitForSeconds(1.7f);
        endCamera.SetActive(true);
        player.SetActive(false);
        StartCoroutine(explosionHolder.GetComponent<EndBlowUp>().endBlow());
    }

}
