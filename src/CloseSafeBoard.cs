/*
 * On a touch that ends over the close button, sets number to 0 and writes it into all four digit
 * texts, clears the four digit-check flags on SafeBoard, hides the safe board and the error text,
 * and re-enables SidescrollControl on the Playerscript object.
 */
using UnityEngine;

[System.Serializable]
public class CloseSafeBoard : MonoBehaviour {

    
    public GameObject safeBoard;

    public GUITexture closeButton;
    
    public GUIText number1;
    public GUIText number2;
    public GUIText number3;
    public GUIText number4;
    public int number;

    public GameObject numberCheckHolder;

    public GameObject textErrorHolder;

    public GameObject Playerscript;
    
    public virtual void  Start (){}
    public virtual void  Update (){
        int i = 0;
        
        Touch touch;
        // Every touch is checked each frame, so two touches ending on the button in one frame run
        // the reset twice, which leaves the same state.
        while (i < Input.touches.Length) {
            touch = Input.touches[i];
            if (touch.phase == TouchPhase.Ended)
                if(closeButton.guiTexture.HitTest(touch.position)){
                number = 0;
                safeBoard.SetActive( false );

                number1.text = number.ToString();
                number2.text = number.ToString();
                number3.text = number.ToString();
                number4.text = number.ToString();

                numberCheckHolder.GetComponent<SafeBoard>().number1Check = false;
                numberCheckHolder.GetComponent<SafeBoard>().number2Check = false;
                numberCheckHolder.GetComponent<SafeBoard>().number3Check = false;
                numberCheckHolder.GetComponent<SafeBoard>().number4Check = false;

                textErrorHolder.SetActive(false);
                Playerscript.GetComponent<SidescrollControl>().enabled = true;
                 }
            i++;
        }   
    }
}
