/*
 * Shows the locked-door text while a Player-tagged collider is inside this trigger and hides it on
 * exit; Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class grindTrigger : MonoBehaviour
{

    public GameObject textHolderDoorLocked;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
            textHolderDoorLocked.SetActive(true);
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
            textHolderDoorLocked.SetActive(false);
    }

}
