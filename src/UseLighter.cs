using UnityEngine;
using System.Collections;

/// <summary>
/// Tapping this button lights the final fuse and hands over to the ending explosion.
/// </summary>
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
        var standing = true;
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && lighterTrigger.GetComponent<IsLighterReady>().standInPosition == standing)
            {
                StartCoroutine(lighterUsed());
            }
        }
    }

    public virtual IEnumerator lighterUsed()
    {
        soundEffectsHolder.GetComponent<SoundEffectsScript>().useLighter();
        // This 0.3 second delay lets the lighter sound lead the fuse effect.
        yield return new WaitForSeconds(0.3f);
        fuseOn.SetActive(true);
        slendrina.SetActive(false);
        // Every BoxCollider on the trigger is disabled so that exit and enter events can't
        // reactivate the button.
        BoxCollider[] myColliders = lighterTrigger.GetComponents<BoxCollider>();
        foreach (BoxCollider collider in myColliders)
        {
            collider.enabled = false;
        }
        playerControll.GetComponent<SidescrollControl>().enabled = false;
        // Hiding the texture stops it from being seen, but Update keeps testing hits on it.
        lighterTexture.enabled = false;
        // The camera switch comes 2 seconds after the tap in total (0.3 + 1.7).
        yield return new WaitForSeconds(1.7f);
        endCamera.SetActive(true);
        player.SetActive(false);
        StartCoroutine(explosionHolder.GetComponent<EndBlowUp>().endBlow());
    }

    public virtual void Main()
    {
    }

}
