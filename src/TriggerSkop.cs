/*
 * Shows openButton while a Player-tagged collider is inside this trigger and hides it on exit;
 * Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class TriggerSkop : MonoBehaviour
{

    public GameObject openButton;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
            openButton.SetActive(true);
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
            openButton.SetActive(false);
    }

}
