/*
 * Places the gunpowder when this object's GUI texture is tapped while the player stands in the
 * PlaceGunPowder zone.
 */
using UnityEngine;

[System.Serializable]
public class UseGunPowder : MonoBehaviour
{

    public GameObject soundEffectsHolder;
    public GameObject gunPowderTexture;
    public GameObject gunPowderTrigger;
    public GameObject gunPowder;
    public GameObject thisStoneWallText;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && gunPowderTrigger.GetComponent<PlaceGunPowder>().standInPosition)
            {
                gunPowderUsed();
            }
        }
    }

    /// <summary>
    /// Plays the barrel sound, shows the gunpowder and hides the stone-wall hint text, then
    /// destroys the trigger and icon, which disappear at the end of the frame.
    /// </summary>
    public virtual void gunPowderUsed()
    {
        soundEffectsHolder.GetComponent<SoundEffectsScript>().barrelDrop();
        gunPowder.SetActive(true);
        thisStoneWallText.SetActive(false);
        Destroy(gunPowderTrigger);
        Destroy(gunPowderTexture);
    }

}
