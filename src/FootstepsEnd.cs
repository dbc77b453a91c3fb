/*
 * Fades this object's audio out while fade is set, and starts or stops it on request.
 */
using UnityEngine;

[System.Serializable]
public class FootstepsEnd : MonoBehaviour
{

    public bool fade;
    public float fadeSpeed;

    public virtual void Start()
    {
        AudioSource audio = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Volume drops by fadeSpeed per second; with fadeSpeed 0.5, a full-volume sound reaches zero
    /// in two seconds, after which fade clears itself.
    /// </summary>
    public virtual void Update()
    {
        if (fade)
            audio.volume = audio.volume - fadeSpeed * Time.deltaTime;
        if (!(audio.volume > 0))
            fade = false;
    }

    public virtual void PlayerFootsteps()
    {
        audio.Play();
    }

    public virtual void PlayerFootstepsStop()
    {
        audio.Stop();
    }

}
