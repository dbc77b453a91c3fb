/*
 * Tracks the player at the padlock for usePadLockKey, which reads standInPosition.
 */
using UnityEngine;

[System.Serializable]
public class openPadLock : MonoBehaviour
{

    public GameObject textHolderpadLockKey;
    public bool havepadLockKey;
    public bool standInPosition;
    public Texture2D padLockKeyOff;
    public Texture2D padLockKeyOn;
    public GUITexture padLockKey;

    public virtual void Start()
    {
    }

    /// <summary>
    /// The key icon turns on only while the player is inside and havepadLockKey is set, and turns
    /// off whenever the player is outside. Inside without the key, it keeps its last texture.
    /// </summary>
    public virtual void Update()
    {
        if (standInPosition)
        {
            if (havepadLockKey)
                padLockKey.texture = padLockKeyOn;
        }
        else
            padLockKey.texture = padLockKeyOff;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            standInPosition = true;
            // Entering without the key shows the hint text, which exit hides again.
            if (havepadLockKey != true)
                textHolderpadLockKey.SetActive(true);
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            standInPosition = false;
            textHolderpadLockKey.SetActive(false);
        }
    }

}
