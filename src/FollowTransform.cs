using UnityEngine;
using System;

[Serializable]
public class FollowTransform : MonoBehaviour
{
	/// <summary>
	/// Must be assigned, because Update reads it every frame.
	/// </summary>
	public Transform targetTransform;
	// If true, forward direction is set the target position's forward.
	//
	public bool faceForward	= false;
	
	private Transform	thisTransform;
	
	public virtual void Start( ) 
	{
		// Cached once so Update reuses the reference.
		thisTransform	= transform;
	}
	
	// During play, follow the target object.
	//
	public virtual void Update( ) 
	{
		thisTransform.position = targetTransform.position;
		if ( faceForward ) thisTransform.forward = targetTransform.forward;
	}
}
