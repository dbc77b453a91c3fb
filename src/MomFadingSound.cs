using UnityEngine;

//Skriptet som fadar ut ljudet...
public class MomFadingSound : MonoBehaviour {
	public bool fading = false;
	public float volume;
		

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(fading == true){	
			// Falls by 0.15 per second, so from 0.25 it reaches zero in about 1.7 seconds.
			audio.volume = audio.volume - 0.15f * Time.deltaTime;
		}
		
		// Checked every frame, even when not fading. At zero or below it stops the sound and
		// resets the volume to 0.25 so the next play is audible.
		if(!(audio.volume>0)){
			fading = false;
			audio.Stop();				
			audio.volume = 0.25f;
		}
	}
	
	/// <summary>
	/// Starts the fade. Update does the rest.
	/// </summary>
	public virtual void fadeDown (){		
		fading = true;
	}
}
