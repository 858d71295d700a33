/*
 * Serializable pair of 2D min and max corners, both starting at the origin.
 */
using UnityEngine;
using System;

[Serializable]
public class Boundary {

	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
