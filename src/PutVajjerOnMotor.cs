/*
 * When a touch ends over this object's GUI texture while VajjerOnMotorTrigger reports
 * standInPosition, plays a motor stop sound, shows the vajjer object, sets vajjerOK on
 * PickUpObjects and stops the MotorAnim animation. It then destroys the trigger and this object.
 */
using UnityEngine;

[System.Serializable]
public class PutVajjerOnMotor : MonoBehaviour {

    public GameObject motorTrigger;
    public GameObject vajjer;
    public GameObject knappHolder;
    public GameObject motor;
    public GameObject soundEffectsHolder;

    public virtual void  Start (){}
    public virtual void  Update (){

        Touch touch;
        int i = 0;
        while (i < Input.touches.Length) {
            touch = Input.touches[i];
            // These are nested ifs without braces, so all three conditions must hold for the block
            // to run.
            if (touch.phase == TouchPhase.Ended)
                if(guiTexture.HitTest(touch.position))
                    if(motorTrigger.GetComponent<VajjerOnMotorTrigger>().standInPosition){
                        soundEffectsHolder.GetComponent<SoundEffectsScript>().electricMotorMetalStop();
                        vajjer.SetActive( true );
                        knappHolder.GetComponent<PickUpObjects>().vajjerOK = true;
                        motor.animation.Stop("MotorAnim");

                        Destroy(motorTrigger);
                        Destroy(gameObject);   
            }
            i++;
        }        
    }
}
