/*
 * Plays menu click clips on this object's audio source. The difficulty buttons call clickDiff, and
 * the other menu buttons call click.
 */
using UnityEngine;

public class SoundEffectsMenu : MonoBehaviour {
	
	public AudioClip ClickButton;
	public AudioClip ClickButtonDiff;



	public virtual void click (){		
		audio.PlayOneShot(ClickButton, 1.0f);
	}
	public virtual void clickDiff (){		
		audio.PlayOneShot(ClickButtonDiff, 1.0f);
	}
}
