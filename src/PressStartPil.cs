/*
 * Starts the game on the first touch that ends over this object's GUI texture. It starts
 * GameStarts.finnishReading, plays the start sound and fades the pilen texture's alpha from 1 to
 * 0. harTryckt makes later touches do nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PressStartPil : MonoBehaviour {

    public bool harTryckt;

    public GameObject startGameHolder;

    public GUITexture pilen;
    public float fadeBlackspeed;

    public GameObject soundHolder;

    public PressStartPil() {
        fadeBlackspeed = 1.0F;
    }
    public virtual void  Start (){}
    public virtual void  Update (){
        int i = 0;

        Touch touch;
        while (i < Input.touches.Length) {
            touch = Input.touches[i];
            if (touch.phase == TouchPhase.Ended)
            if(guiTexture.HitTest(touch.position)){
                Debug.Log("Tryckt på knapp!");
                if(!harTryckt){
                    StartCoroutine(startGameHolder.GetComponent<GameStarts>().finnishReading());
                    soundHolder.GetComponent<SoundEffectsScript>().startSound();
                    StartCoroutine( startFade());
                    harTryckt = true;
                }
            }
            i++;
        }
    }
    /// <summary>
    /// t runs from 0 towards 1 at fadeBlackspeed per second, so with the default 1.0 the fade takes
    /// about one second, and with 2.0 about half a second.
    /// </summary>
    public virtual IEnumerator  Fade ( float startLevel , float endLevel , float duration  ){
        float t = 0;
                while (t < 1.0f) {
            float a = Mathf.Lerp(startLevel, endLevel, t);
            Color tempColor = pilen.color;
            tempColor.a = a;
            pilen.color = tempColor;
            yield return null;
            t += Time.deltaTime * fadeBlackspeed;
        }
    }
    public virtual IEnumerator  startFade (){
        yield return StartCoroutine(Fade(1.0f,0.0f,2.0f));
    }
}
