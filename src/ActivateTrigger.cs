/*
 * When a Player-tagged collider enters, enables the linked trigger object and destroys this one,
 * so it fires once.
 */
using UnityEngine;

[System.Serializable]
public class ActivateTrigger : MonoBehaviour {

    public GameObject trigger;

    public void OnTriggerEnter (Collider other) {
        if(other.transform.tag=="Player"){
            trigger.SetActive(true);
            
            Destroy (gameObject);
        }
    }
}
