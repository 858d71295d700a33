using UnityEngine;
using System;

[Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour {
	
	public Vector3 tilt = Vector3.zero;
	public float speed;
	
	private float circ;
	private Vector3 previousPosition;
	
	public virtual void Start() {
		// Cache the circumference of our sphere for later
		circ = 2*Mathf.PI* collider.bounds.extents.x;
		// Store the initial position of our transform, for rotation tracking
		previousPosition = transform.position; }
	
	// Update is called once per frame
	public virtual void Update () {
		// We grab the Acceleration variables and apply them directly as
		// the forces added. Once added, we apply that value over time using
		// the Time.deltaTime variable to smooth out the action.
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		rigidbody.AddForce(tilt * speed * Time.deltaTime);
	}
	
	public virtual void LateUpdate() {
		// Take the current position, subtract our last position to
		// Get the current movement. Because we don't allow this ball to move on the
		// Y axis, we then move all the movement data to the X and Z.
		Vector3 movement = transform.position - previousPosition;
		// The spin axis is perpendicular to travel; one circumference of movement gives 360°, so
		// 1.57 units with circ 3.14 gives 180°.
		movement = new Vector3(movement.z, 0, -movement.x);
		
		// We then calculate how much the ball needs to rotate by using the circumference
		// of the ball, the amount that the ball has moved and 360 (Because it's a circle).
		transform.Rotate( movement / circ * 360, Space.World );
		
		// Last thing we do is update our old position, so we have something to compare
		// the current position against.
		previousPosition = transform.position;
	}
}
