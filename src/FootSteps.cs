/*
 * Plays one of four footstep clips on this object's AudioSource according to which surface flag is
 * set, and stops it on request. Callers call walk repeatedly while the player moves and stopwalk
 * when movement ends. The walking* flags record which clip is already playing, so repeated walk
 * calls do not restart it.
 */
using UnityEngine;

[System.Serializable]
public class FootSteps : MonoBehaviour
{

    public AudioClip footstepConcrete;
    public AudioClip footstepWood;
    public AudioClip footstepGrass;
    public AudioClip footstepWet;
    public bool concreteWalk;
    public bool woodWalk;
    public bool grassWalk;
    public bool wetWalk;
    public bool walkingConcrete;
    public bool walkingWood;
    public bool walkingGrass;
    public bool walkingWet;
    public bool isWalking = true;

    public virtual void Start()
    {
        AudioSource audio = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Surfaces are checked in a fixed priority: wood, then concrete, then grass, then wet. For
    /// example, with woodWalk and grassWalk both true the wood clip plays. A clip is assigned and
    /// restarted only when its walking flag is false, and setting one flag clears the other three,
    /// so a change of surface restarts playback with the new clip. If no surface flag is set,
    /// nothing plays but isWalking still becomes true.
    /// </summary>
    public virtual void walk()
    {
        isWalking = true;
        if (woodWalk)
        {
            if (walkingWood != true)
            {
                audio.clip = footstepWood;
                audio.Play();
                walkingWood = true;
                walkingConcrete = false;
                walkingGrass = false;
                walkingWet = false;
            }
        }
        else
        {
            if (concreteWalk)
            {
                if (walkingConcrete != true)
                {
                    audio.clip = footstepConcrete;
                    audio.Play();
                    walkingConcrete = true;
                    walkingWood = false;
                    walkingGrass = false;
                    walkingWet = false;
                }
            }
            else
            {
                if (grassWalk)
                {
                    if (walkingGrass != true)
                    {
                        audio.clip = footstepGrass;
                        audio.Play();
                        walkingGrass = true;
                        walkingWood = false;
                        walkingConcrete = false;
                        walkingWet = false;
                    }
                }
                else
                {
                    if (wetWalk && walkingWet != true)
                    {
                        audio.clip = footstepWet;
                        audio.Play();
                        walkingWet = true;
                        walkingWood = false;
                        walkingConcrete = false;
                        walkingGrass = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clearing every walking flag makes the next walk call restart a clip, even on the same
    /// surface.
    /// </summary>
    public virtual void stopwalk()
    {
        walkingConcrete = false;
        walkingWood = false;
        walkingGrass = false;
        walkingWet = false;
        isWalking = false;
        audio.Stop();
    }

}
