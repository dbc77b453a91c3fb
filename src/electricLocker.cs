/*
 * Tracks the player at the electric locker for UseFuseScript, which reads luckaOpen and
 * standInPosition.
 */
using UnityEngine;

[System.Serializable]
public class electricLocker : MonoBehaviour
{

    public GameObject doorButton;
    public GameObject haveTheFuse;
    public GameObject textHolderNeedFuse;
    public bool haveFuse;
    public bool luckaOpen;
    public bool standInPosition;
    public Texture2D fuseOff;
    public Texture2D fuseOn;
    public GUITexture fuse;

    public virtual void Start()
    {
    }

    /// <summary>
    /// Each frame, the fuse icon is set to on only while the player is inside with the locker open
    /// and holding the fuse, and to off whenever the player is outside. Inside without both
    /// conditions, it keeps its last texture.
    /// </summary>
    public virtual void Update()
    {
        if (standInPosition)
        {
            if (luckaOpen && haveFuse)
                fuse.texture = fuseOn;
        }
        else
            fuse.texture = fuseOff;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            standInPosition = true;
            // Shows the need-a-fuse hint only when the locker is already open but the fuse is
            // missing.
            if (luckaOpen && !haveFuse)
                textHolderNeedFuse.SetActive(true);
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            standInPosition = false;
            doorButton.SetActive(false);
            textHolderNeedFuse.SetActive(false);
        }
    }

}
