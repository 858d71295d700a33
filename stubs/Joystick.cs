// Small working replacement of the on-screen Joystick of Unity's mobile standard assets: the first
// touch within radius pixels of center pushes the stick by its offset over the radius.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Vector2 center;
	public float radius = 100;
	public Vector2 position;

	void Update()
	{
		position = Vector2.zero;
		if (Input.touches.Length == 0) return;
		Vector2 offset = new Vector2(Input.touches[0].position.x - center.x, Input.touches[0].position.y - center.y);
		if (((Vector3)offset).magnitude <= radius) position = new Vector2(offset.x / radius, offset.y / radius);
	}
}
