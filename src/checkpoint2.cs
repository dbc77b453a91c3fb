/*
 * Sets checkPoint2 on the holder's checkPointSystem whenever a Player-tagged collider enters this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class checkpoint2 : MonoBehaviour {

    public GameObject holder;

    public virtual void  OnTriggerEnter ( Collider other  ){
        if(other.transform.tag == "Player")
        holder.GetComponent<checkPointSystem>().checkPoint2 = true;
    }
}
