/*
 * Sets the FootSteps surface flags from the tag of whatever the character controller touches.
 * Wood, Concrete, Grass or Wet turns on that one flag and turns off the other three, so at most
 * one is true after a match. Any other tag leaves the flags as they were, so the last matched
 * surface stays selected.
 */
using UnityEngine;

[System.Serializable]
public class checkFloorForFootsteps : MonoBehaviour {

    public GameObject footstepsScriptHolder;

    public virtual void  Start (){}
    public virtual void  Update (){}
    /// <summary>
    /// Called for each collider the controller touches while moving, walls included, so a tagged
    /// wall can change the surface too.
    /// </summary>
    public virtual void  OnControllerColliderHit ( ControllerColliderHit collision  ){
                if (collision.collider.gameObject.tag == "Wood")
        {
            footstepsScriptHolder.GetComponent<FootSteps>().woodWalk = true;
            footstepsScriptHolder.GetComponent<FootSteps>().concreteWalk = false;
            footstepsScriptHolder.GetComponent<FootSteps>().grassWalk = false;
            footstepsScriptHolder.GetComponent<FootSteps>().wetWalk = false;
        }
        
        else if (collision.collider.gameObject.tag == "Concrete")
        {
            footstepsScriptHolder.GetComponent<FootSteps>().woodWalk = false;
            footstepsScriptHolder.GetComponent<FootSteps>().concreteWalk = true;
            footstepsScriptHolder.GetComponent<FootSteps>().grassWalk = false;
            footstepsScriptHolder.GetComponent<FootSteps>().wetWalk = false;      
        }

        else if(collision.collider.gameObject.tag == "Grass")
        {  
            footstepsScriptHolder.GetComponent<FootSteps>().woodWalk = false;
            footstepsScriptHolder.GetComponent<FootSteps>().concreteWalk = false;
            footstepsScriptHolder.GetComponent<FootSteps>().grassWalk = true;
            footstepsScriptHolder.GetComponent<FootSteps>().wetWalk = false;  
        }
        
        else if(collision.collider.gameObject.tag == "Wet")
        {  
            // Here wetWalk is set before grassWalk, unlike the other branches; the order does not
            // change the result.
            footstepsScriptHolder.GetComponent<FootSteps>().woodWalk = false;
            footstepsScriptHolder.GetComponent<FootSteps>().concreteWalk = false;
            footstepsScriptHolder.GetComponent<FootSteps>().wetWalk = true;
            footstepsScriptHolder.GetComponent<FootSteps>().grassWalk = false;  
        }
    }
}
