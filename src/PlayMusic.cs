using UnityEngine;

/// <summary>
/// The tension music on this object's AudioSource. PlayerHealthOwn brings it up while the ghost
/// drains the player and fades it down afterwards.
/// </summary>
public class PlayMusic : MonoBehaviour {
	public float volume = 1.0f;
	public float fadeSpeed = 0.15f;

	/// <summary>
	/// Called every frame of an attack: full volume, started if it is silent. A fadeDown in the
	/// same frame takes only one step off it.
	/// </summary>
	public virtual void fadeUp (){
		audio.volume = volume;
		if(!audio.isPlaying){
			audio.Play();
		}
	}

	/// <summary>
	/// Lowers the music by fadeSpeed per second and stops it once it is silent.
	/// </summary>
	public virtual void fadeDown (){
		audio.volume = audio.volume - fadeSpeed * Time.deltaTime;
		if(!(audio.volume>0)){
			audio.Stop();
		}
	}
}
