/**
	ObliqueNear.cs
	
	Applies a shearing to the projection matrix of the camera to which this script is attached
	so that the near plane of the clipping pyramid is parallel to the water plane.
*/

using UnityEngine;
using System;

[Serializable]
public class ObliqueNear : MonoBehaviour {
	public Transform  plane;

	public virtual Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane) 
	{
		// q is the frustum corner opposite the clip plane, taken back into camera space.
		Vector4 q = projection.inverse * new Vector4(
			Mathf.Sign(clipPlane.x),
			Mathf.Sign(clipPlane.y),
			1.0F,
			1.0F
		);

		// Scaling by 2 / dot(plane, q) keeps that corner on the far plane after the shear.
		Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q))); 		
		// third row = clip plane - fourth row
		projection[2] = c.x - projection[3];
		projection[6] = c.y - projection[7];
		projection[10] = c.z - projection[11];
		projection[14] = c.w - projection[15];

		return projection;
	}
	
	// Called before any camera begins rendering the scene.
	public virtual void OnPreCull ()
	{
		// Oblique projection apply to main and reflection cameras
		Matrix4x4 projection = camera.projectionMatrix;
		Matrix4x4 camWorldMatrix = camera.worldToCameraMatrix;

		Vector3 camSpacePos = camWorldMatrix.MultiplyPoint(plane.position);
		// The clip plane uses world down as its normal and passes through plane.position; the
		// plane's rotation is not used.
		Vector3 camSpaceDir = camWorldMatrix.MultiplyVector(-Vector3.up);
		camSpaceDir.Normalize();
		Vector4 clipPlane = camSpaceDir;
		clipPlane.w = -Vector3.Dot(camSpaceDir,camSpacePos);
		camera.projectionMatrix = CalculateObliqueMatrix (projection, clipPlane);	
		
	}
}
