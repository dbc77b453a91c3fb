/*
 * Plays the SeeSlendrina clip once at full volume through this object's audio source.
 */
using UnityEngine;

[System.Serializable]
public class SoundEffects : MonoBehaviour {

    public AudioClip SeeSlendrina;

    public virtual void  Start (){}
    public virtual void  seeSlendrina (){
        audio.PlayOneShot(SeeSlendrina,  1.0f );
    }
}
