using UnityEngine;

public class IfOtherTextShowing : MonoBehaviour {
	/// <summary>
	/// A flag that other scripts read or set. This script never changes it.
	/// </summary>
	public bool otherTextShows;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
