/*
 * Sets standInPosition while the Player-tagged object is inside this trigger, and swaps
 * vajjerTexture between its on and off textures on entry and exit.
 */
using UnityEngine;

[System.Serializable]
public class VajjerOnMotorTrigger : MonoBehaviour
{

    public bool standInPosition;
    public Texture2D vajjerOff;
    public Texture2D vajjerOn;
    public GUITexture vajjerTexture;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            standInPosition = true;
            vajjerTexture.texture = vajjerOn;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            vajjerTexture.texture = vajjerOff;
            standInPosition = false;
        }
    }

}
