/*
 * Shows the mom's remaining hearts. Each hit request turns the next live heart, in order from one
 * to five, to the dead texture.
 */
using UnityEngine;

public class MomLifeSystem : MonoBehaviour {
	
	public GUITexture heart1;
	public GUITexture heart2;
	public GUITexture heart3;
	public GUITexture heart4;
	public GUITexture heart5;
	
	public Texture2D heartLive;
	public Texture2D heartDead;
	public bool heart1OFF;
	public bool heart2OFF;
	public bool heart3OFF;
	public bool heart4OFF;
	public bool heart5OFF;
		
	public bool momGetHit = false;	

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// A hit is used up only while a heart remains. For example, the first hit kills heart 1
		// and sets heart1OFF, so the next hit falls through to heart 2. Once all five are OFF,
		// momGetHit stays true and nothing more changes.
		if(momGetHit == true){
			if(heart1OFF==false){
				heart1.texture = heartDead;
				heart1OFF= true;
				momGetHit = false;
			}
			else if(heart2OFF==false){
				heart2.texture = heartDead;
				heart2OFF= true;
				momGetHit = false;
			}
			else if(heart3OFF==false){
				heart3.texture = heartDead;
				heart3OFF= true;
				momGetHit = false;
			}
			else if(heart4OFF==false){
				heart4.texture = heartDead;
				heart4OFF= true;
				momGetHit = false;
			}
			else if(heart5OFF==false){
				heart5.texture = heartDead;
				heart5OFF= true;
				momGetHit = false;
			}
		}	
	}
}
