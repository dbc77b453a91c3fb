/*
 * Fits the gas pipe when this object's GUI texture is tapped while the player stands in the
 * SetGasPipeTriggerScript zone.
 */
using UnityEngine;

[System.Serializable]
public class UseGasPipe : MonoBehaviour
{

    public GameObject soundEffectsHolder;
    public GameObject gasPipeTexture;
    public GameObject gasPipeTrigger;
    public GameObject pipeOnWall;
    public GameObject gas1;
    public GameObject gas2;
    public GameObject gasWall;
    public GameObject DamageTrigger;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) && gasPipeTrigger.GetComponent<SetGasPipeTriggerScript>().standInPosition)
            {
                gasPipeUsed();
            }
        }
    }

    /// <summary>
    /// Turns off the damage trigger, shows the pipe on the wall, swaps the gas1 effect for gas2 and
    /// removes the gas wall. The trigger and icon are deactivated rather than destroyed, so they
    /// stay in the scene but inactive.
    /// </summary>
    public virtual void gasPipeUsed()
    {
        soundEffectsHolder.GetComponent<SoundEffectsScript>().setUpPipe();
        DamageTrigger.SetActive(false);
        pipeOnWall.SetActive(true);
        gas1.SetActive(false);
        gas2.SetActive(true);
        gasWall.SetActive(false);
        gasPipeTrigger.SetActive(false);
        gasPipeTexture.SetActive(false);
    }

}
