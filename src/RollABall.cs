/*
 * Pushes a rigidbody ball by device tilt each frame and spins its transform to match the distance
 * it has rolled.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour
{
	// Right/Left in landscape mode, Up/Down in portrait mode
	public Vector3 tilt;
	public float speed;
	
	float circ;
	Vector3 previousPosition;
	
	public RollABall ()
	{
		tilt = Vector3.zero;
	}
	
	public virtual void Start ()
	{
		// Circumference uses the collider's x extent as the radius, so a radius of 0.5 gives about
		// 3.14.
		circ = Mathf.PI * 2 * GetComponent<Collider>().bounds.extents.x;
		previousPosition = transform.position;
	}
	
	public virtual void Update(){
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		
		GetComponent<Rigidbody>().AddForce(tilt  * speed * Time.deltaTime);
	}
	
	public virtual void LateUpdate(){
		Vector3 delta = transform.position - previousPosition;
		// The axis is perpendicular to travel on the ground plane, and the angle is distance
		// divided by circ times 360 degrees.
		delta = new Vector3(delta.z, 0, -delta.x);
		transform.Rotate(delta / circ * 360, Space.World);
		
		previousPosition = transform.position;
	}
}
