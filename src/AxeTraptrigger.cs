using System;

[Serializable]
public class AxeTraptrigger : UnityEngine.MonoBehaviour {
	
	public UnityEngine.GameObject axe;
	
	public UnityEngine.GameObject soundEffectsHolder;
	
	public virtual void Start() {
		/*Empty*/
	}
	
	public virtual void Update() {
		/*Empty*/
	}
	/// <summary>
	/// Plays the trap sound and activates the axe, then destroys this trigger so the trap fires
	/// only once.
	/// </summary>
	public virtual void OnTriggerEnter( UnityEngine.Collider other) {
		if (other.transform.tag == "Player") {
			soundEffectsHolder.GetComponent<SoundEffectsScript>().yxaTrap();
			axe.SetActive(true);
			UnityEngine.GameObject.Destroy(this.gameObject);
		}
	}
}
