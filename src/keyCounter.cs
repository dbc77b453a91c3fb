/*
 * Holds a key count that callers raise or lower by one, and copies it into keyText every frame.
 */
using UnityEngine;

[System.Serializable]
public class keyCounter : MonoBehaviour {

    public int keys;
    public GUIText keyText;

    public virtual void  Start (){}
    public virtual void  Update (){
        keyText.text = keys.ToString();
    }
    public virtual void  countUpKey (){
        keys++;    
    }
    public virtual void  countDownKey (){
        keys--;    
    }
}
