using UnityEngine;

[System.Serializable]
public class checkFloorForFootsteps : MonoBehaviour {

    public GameObject footstepsScriptHolder;

    public checkFloorForFootsteps() {
    }
    public virtual void  Start (){}
    public virtual void  Update (){}
    /// <summary>
    /// Only the four listed tags change state; any other tag leaves the previous floor flags
    /// untouched, so footsteps keep the last floor's sound.
    /// </summary>
    public virtual void  OnControllerColliderHit ( ControllerColliderHit collision  ){
                // Each branch sets exactly one flag true and the other three false, so at most one
                // floor type is active at a time; a new floor tag must be cleared in every branch
                // too.
                if (collision.collider.gameObject.tag == "Wood")
        {
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).woodWalk = true;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).concreteWalk = false;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).grassWalk = false;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).wetWalk = false;
        }
        
        else if (collision.collider.gameObject.tag == "Concrete")
        {
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).woodWalk = false;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).concreteWalk = true;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).grassWalk = false;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).wetWalk = false;      
        }

        else if(collision.collider.gameObject.tag == "Grass")
        {  
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).woodWalk = false;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).concreteWalk = false;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).grassWalk = true;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).wetWalk = false;  
        }
        
        else if(collision.collider.gameObject.tag == "Wet")
        {  
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).woodWalk = false;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).concreteWalk = false;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).wetWalk = true;
            (((FootSteps)(footstepsScriptHolder.GetComponent(typeof(FootSteps))))).grassWalk = false;  
        }
    }
    public virtual void  Main (){}
}
