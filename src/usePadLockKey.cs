/*
 * Opens the padlock when this object's GUI texture is tapped while the player stands in the
 * openPadLock zone; only standInPosition is tested.
 */
using UnityEngine;

[System.Serializable]
public class usePadLockKey : MonoBehaviour
{

    public GameObject soundEffectsHolder;
    public GameObject padLockTexture;
    public GameObject padLockTrigger;
    public GameObject steelBalk;
    public GameObject padLock;
    public GameObject doorTrigger;
    public GameObject turnOnGas;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && padLockTrigger.GetComponent<openPadLock>().standInPosition)
            {
                padLockUsed();
            }
        }
    }

    /// <summary>
    /// Plays the padlock sound, activates turnOnGas, runs the steel beam and padlock animations and
    /// enables doorTrigger. Destroying the padlock trigger and icon ends the interaction once the
    /// frame is over.
    /// </summary>
    public virtual void padLockUsed()
    {
        soundEffectsHolder.GetComponent<SoundEffectsScript>().padlockOpen();
        turnOnGas.SetActive(true);
        steelBalk.animation.Play("SteelBom");
        padLock.animation.Play("PadLockAnim");
        doorTrigger.SetActive(true);
        Destroy(padLockTrigger);
        Destroy(padLockTexture);
    }

}
