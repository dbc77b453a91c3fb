using UnityEngine;

public class MomTrigger : MonoBehaviour {
	public GameObject momScript;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// When the player enters this zone, it lets the object with MomWalk start moving.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.transform.tag == "Player") {
			//sätt denna till sann i scriptet momwalk så att den börjar rulla
			momScript.GetComponent<MomWalk>().okMoving=true;
		}
	}
}
