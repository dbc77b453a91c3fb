/*
 * Sets standInPosition while the Player-tagged object is inside this trigger, for SmashWall to
 * read, and shows the sledgehammer icon's on texture while inside and its off texture after exit.
 */
using UnityEngine;

[System.Serializable]
public class SmashWallTrigger : MonoBehaviour
{

    public bool standInPosition;
    public Texture2D sledgeHammerOff;
    public Texture2D sledgeHammerOn;
    public GUITexture sledgeHammer;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            standInPosition = true;
            sledgeHammer.texture = sledgeHammerOn;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            sledgeHammer.texture = sledgeHammerOff;
            standInPosition = false;
        }
    }

}
