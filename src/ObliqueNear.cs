/*
 * Before each cull, bends the camera's near clip plane onto a plane through the assigned
 * transform, facing world down, by rewriting the projection's third row.
 */
using UnityEngine;

[System.Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;
	
	public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
	{
		var corner = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1.0f, 1.0f);
		// Scales the plane so the clip-space corner opposite it stays on the far plane.
		var scaledPlane = clipPlane * (2.0f/Vector4.Dot (clipPlane, corner));
		
		// Matrix4x4 indices run by column, so 2, 6, 10 and 14 form the third row, set to the plane
		// minus the fourth row.
		projection[2] = scaledPlane.x - projection[3];
		projection[6] = scaledPlane.y - projection[7];
		projection[10] = scaledPlane.z - projection[11];
		projection[14] = scaledPlane.w - projection[15];
		
		return projection;		
	}
	
	public virtual void OnPreCull()
	{
		var projection = GetComponent<Camera>().projectionMatrix;		
		
		//transforming plane to camera space
		var m = GetComponent<Camera>().worldToCameraMatrix;
		var planePosition = m.MultiplyPoint(plane.position);
		var planeNormal = m.MultiplyVector(-Vector3.up);
		planeNormal.Normalize();
		
		Vector4 clipPlane = planeNormal;
		clipPlane.w = -Vector3.Dot (planeNormal, planePosition);
		
		GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix(projection, clipPlane);		
	}
}
