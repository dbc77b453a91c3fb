using System;

[Serializable]
public class BatTrigger : UnityEngine.MonoBehaviour {
	
	public UnityEngine.GameObject bats;
	
	public UnityEngine.GameObject soundEffectsHolder;
	
	/// <summary>
	/// Fires once: the trigger object is destroyed right after the bats appear.
	/// </summary>
	public virtual void OnTriggerEnter( UnityEngine.Collider other) {
		if (other.transform.tag == "Player") {
			soundEffectsHolder.GetComponent<SoundEffectsScript>().batsSound();
			bats.SetActive(true);
			UnityEngine.GameObject.Destroy(this.gameObject);
		}
	}
}
