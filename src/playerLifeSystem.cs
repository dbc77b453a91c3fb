/*
 * Marks one heart as lost when takeHeart is called, choosing it by heartCounter: 1, 2 or 3 sets
 * that heart's OFF flag and swaps its texture to heartDead.
 */
using UnityEngine;

[System.Serializable]
public class playerLifeSystem : MonoBehaviour {

    public GUITexture heart1;
    public GUITexture heart2;
    public GUITexture heart3;

    public Texture2D heartLive;
    public Texture2D heartDead;

    public bool heart1OFF;
    public bool heart2OFF;
    public bool heart3OFF;

    public float heartCounter;

    public virtual void  Start (){}
    public virtual void  Update (){
    }
    /// <summary>
    /// Any other value, such as 0 or 2.5, changes nothing; heartCounter is never changed here.
    /// </summary>
    public virtual void  takeHeart (){
        if(heartCounter == 1){
            heart1OFF = true;
            heart1.texture = heartDead;
        }
        else if(heartCounter == 2){
            heart2OFF = true;
            heart2.texture = heartDead;
        }
        else if(heartCounter == 3){
            heart3OFF = true;
            heart3.texture = heartDead;
        }
    }
}
