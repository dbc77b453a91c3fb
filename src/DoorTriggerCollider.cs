using System;

[Serializable]
public class DoorTriggerCollider : UnityEngine.MonoBehaviour {
	
	public UnityEngine.GameObject doorButton;
	
	public virtual void Start() {
		/*Empty*/
	}
	
	public virtual void Update() {
		/*Empty*/
	}
	/// <summary>
	/// The door button is shown only while the player stands inside this trigger.
	/// </summary>
	public virtual void OnTriggerEnter( UnityEngine.Collider other) {
		if (other.transform.tag == "Player") doorButton.SetActive(true);
	}
	public virtual void OnTriggerExit( UnityEngine.Collider other) {
		if (other.transform.tag == "Player") doorButton.SetActive(false);
	}
}
