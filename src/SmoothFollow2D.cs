/*
 * Eases this transform's x and y toward the target with SmoothDamp each frame, leaving z
 * unchanged.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;
	public float smoothTime;
	
	private Transform thisTransform;
	private Vector2 velocity;
	
	public SmoothFollow2D ()
	{
		smoothTime = 0.3f;
	}
	
	// Use this for initialization
	public virtual void Start ()
	{
		thisTransform = transform;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// x and y are damped separately, each keeping its own velocity component between frames;
		// smoothTime of 0.3 sets roughly how many seconds it lags.
		float newPositionX = Mathf.SmoothDamp (thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		Vector3 tempVector = thisTransform.position;
		tempVector.x = newPositionX;
		thisTransform.position = tempVector;
		float newPositionY = Mathf.SmoothDamp (thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		tempVector = thisTransform.position;
		tempVector.y = newPositionY;
		thisTransform.position = tempVector;
	}
}
