/*
 * Runs a nine-button puzzle whose public knapp1OK to knapp9OK flags are not set here; Update shows
 * each button's renderer only while its flag is set. When buttons 3, 4, 8 and 9 are on and the
 * rest are off, it opens the door once. Opening plays a sound, sets havepadLockKey on openPadLock,
 * shows the padlock key and plays the PusselDoorAnim animation. DoorOpen keeps the door from
 * opening again.
 */
using UnityEngine;

[System.Serializable]
public class pusselDoorScript : MonoBehaviour {

    public bool knapp1OK;
    public bool knapp2OK;
    public bool knapp3OK;
    public bool knapp4OK;
    public bool knapp5OK;
    public bool knapp6OK;
    public bool knapp7OK;
    public bool knapp8OK;
    public bool knapp9OK;

    public GameObject knapp1;
    public GameObject knapp2;
    public GameObject knapp3;
    public GameObject knapp4;
    public GameObject knapp5;
    public GameObject knapp6;
    public GameObject knapp7;
    public GameObject knapp8;
    public GameObject knapp9;
    
    /// <summary>
    /// OneOK to FourOK are not read or written here.
    /// </summary>
    public bool OneOK;
    public bool TwoOK;
    public bool TreeOK;
    public bool FourOK;

    /// <summary>
    /// Set after the door opens and never cleared here, so the door opens at most once even if the
    /// combination is entered again.
    /// </summary>
    public bool DoorOpen;

    public GameObject steelDoor;
    public GameObject padLockKey;

    public GameObject padLockDoor;

    public GameObject soundEffectsHolder;
    
    public virtual void  Start (){}
    public virtual void  Update (){

        // Renderers are synced from the flags every frame, so turning a flag off hides its button
        // on the next frame.
        if(knapp1OK == true){
            knapp1.renderer.enabled = true;
        }
        else{
            knapp1.renderer.enabled = false;
        }

        if(knapp2OK == true){
            knapp2.renderer.enabled = true;
        }
        else{
            knapp2.renderer.enabled = false;
        }

        if(knapp3OK == true){
            knapp3.renderer.enabled = true;
        }
        else{
            knapp3.renderer.enabled = false;
        }

        if(knapp4OK == true){
            knapp4.renderer.enabled = true;
        }
        else{
            knapp4.renderer.enabled = false;
        }

        if(knapp5OK == true){
            knapp5.renderer.enabled = true;
        }
        else{
            knapp5.renderer.enabled = false;
        }

        if(knapp6OK == true){
            knapp6.renderer.enabled = true;
        }
        else{
            knapp6.renderer.enabled = false;
        }

        if(knapp7OK == true){
            knapp7.renderer.enabled = true;
        }
        else{
            knapp7.renderer.enabled = false;
        }

        if(knapp8OK == true){
            knapp8.renderer.enabled = true;
        }
        else{
            knapp8.renderer.enabled = false;
        }

        if(knapp9OK == true){
            knapp9.renderer.enabled = true;
        }
        else{
            knapp9.renderer.enabled = false;
        }



        // Any extra button blocks the match: for example, 3, 4, 8, 9 and 5 all on fails, because
        // knapp5OK must be false.
        if(knapp3OK == true && knapp4OK == true && knapp8OK == true && knapp9OK == true && knapp1OK == false && knapp2OK == false && knapp5OK == false && knapp6OK == false && knapp7OK == false &&  DoorOpen == false)
        {   
            pusselDoorOpen();    
            DoorOpen = true;
            
        }
    }

    public virtual void  pusselDoorOpen (){
        soundEffectsHolder.GetComponent<SoundEffectsScript>().rustyPlate();
        padLockDoor.GetComponent<openPadLock>().havepadLockKey = true;
        padLockKey.SetActive( true );
        steelDoor.animation.Play("PusselDoorAnim");
        Debug.Log("KODEN ÄR RÄTT!!");
    }
}
