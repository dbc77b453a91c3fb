using UnityEngine;

[System.Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;
	
	public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
	{
		var v4 = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1.0f, 1.0f);
		var v5 = clipPlane * (2.0f/Vector4.Dot (clipPlane, v4));
		
		// Row 2 becomes the scaled plane minus row 3, which makes clipPlane the near clipping
		// plane.
		projection[2] = v5.x - projection[3];
		projection[6] = v5.y - projection[7];
		projection[10] = v5.z - projection[11];
		projection[14] = v5.w - projection[15];
		
		return projection;		
	}
	
	public virtual void OnPreCull()
	{
		var projection = GetComponent<Camera>().projectionMatrix;		
		
		//transforming plane to camera space
		var m = GetComponent<Camera>().worldToCameraMatrix;
		var v1 = m.MultiplyPoint(plane.position);
		// The clip normal is world down, carried into camera space.
		var v2 = m.MultiplyVector(-Vector3.up);
		v2.Normalize();
		
		var v3 = (Vector4)(v2);
		// This w puts the plane through plane.position, since dot(normal, point) + w = 0 there.
		v3.w = -Vector3.Dot (v2, v1);
		
		GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix(projection, v3);		
	}
}
