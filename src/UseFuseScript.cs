/*
 * Fits the fuse when this object's GUI texture is tapped while the electricLocker on fuseTrigger
 * reports the locker open and the player standing at it; only those two flags are tested.
 */
using UnityEngine;

[System.Serializable]
public class UseFuseScript : MonoBehaviour
{

    public GameObject soundEffectsHolder;
    public GameObject fuseTexture;
    public GameObject fuse;
    public GameObject fuseTrigger;
    public GameObject powerToHiss;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && fuseTrigger.GetComponent<electricLocker>().luckaOpen && fuseTrigger.GetComponent<electricLocker>().standInPosition)
            {
                fuseUsed();
            }
        }
    }

    /// <summary>
    /// Sets hissHasPower on powerToHiss's GameControls, plays the fuse sound and shows the fitted
    /// fuse; destroying the trigger and the icon removes them once the frame ends.
    /// </summary>
    public virtual void fuseUsed()
    {
        powerToHiss.GetComponent<GameControls>().hissHasPower = true;
        soundEffectsHolder.GetComponent<SoundEffectsScript>().fuseOnPlace();
        fuse.SetActive(true);
        Destroy(fuseTrigger);
        Destroy(fuseTexture);
    }

}
