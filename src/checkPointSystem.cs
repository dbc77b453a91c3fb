/*
 * Holds four checkpoint flags that the checkpoint1 to checkpoint4 triggers set; nothing here reads
 * or clears them.
 */
using UnityEngine;

[System.Serializable]
public class checkPointSystem : MonoBehaviour {

    public bool checkPoint1;
    public bool checkPoint2;
    public bool checkPoint3;
    public bool checkPoint4;

    public virtual void  Start (){}
    public virtual void  Update (){
        
    }
}
