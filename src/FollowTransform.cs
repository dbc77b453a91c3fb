using UnityEngine;

/// <summary>
/// Each frame this object copies the target's position, and also its forward direction when
/// faceForward is set.
/// </summary>
[System.Serializable]
public class FollowTransform : MonoBehaviour
{
	
	public Transform targetTransform;
	public bool faceForward;

	private Transform thisTransform;
	
	// Use this for initialization
	public virtual void Start ()
	{
		thisTransform = transform;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// targetTransform must be assigned before the first Update runs.
		thisTransform.position = targetTransform.position;
		if (faceForward) thisTransform.forward = targetTransform.forward;
	}
}
