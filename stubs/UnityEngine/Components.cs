// Plain stand-in for the Unity engine's components, rays and attributes: what the scripts read and
// set, with no rendering, sound or wheel physics. Rigidbodies only move by their velocity.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored: AddComponent here never adds the required component, unlike Unity,
		/// which adds it along with the script.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		private Numerics.Quaternion rotation = Numerics.Quaternion.Identity;

		public Vector3 forward
		{
			get
			{
				Numerics.Vector3 value = Numerics.Vector3.Transform(Numerics.Vector3.UnitZ, rotation);
				return new Vector3(value.X, value.Y, value.Z);
			}
			set
			{
				Numerics.Vector3 backward = new Numerics.Vector3(-value.x, -value.y, -value.z);
				rotation = Numerics.Quaternion.CreateFromRotationMatrix(Numerics.Matrix4x4.CreateWorld(Numerics.Vector3.Zero, backward, Numerics.Vector3.UnitY));
			}
		}

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			rotation = Turn(Numerics.Vector3.UnitY, eulers.y) * Turn(Numerics.Vector3.UnitX, eulers.x) * Turn(Numerics.Vector3.UnitZ, eulers.z) * rotation;
		}

		private static Numerics.Quaternion Turn(Numerics.Vector3 axis, float degrees)
		{
			return Numerics.Quaternion.CreateFromAxisAngle(axis, degrees * Mathf.PI / 180);
		}
	}

	public class Camera : Component
	{
		private const float nearClipPlane = 0.3f, farClipPlane = 1000;
		// The tangent of half the vertical field of view, 60°.
		private static readonly float halfViewTangent = (float)Math.Tan(Mathf.PI / 6);
		private Matrix4x4? projection;

		public static Camera main
		{
			get
			{
				GameObject go = Engine.objects.Find(o => o.tag == "MainCamera" && o.active && o.camera != null);
				return go == null ? null : go.camera;
			}
		}

		/// <summary>
		/// Only the camera's position counts; its rotation and any set projectionMatrix are
		/// ignored, unlike Unity, which uses both.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = position.z * halfViewTangent;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return transform.position + new Vector3((position.x / Screen.width * 2 - 1) * halfWidth, (position.y / Screen.height * 2 - 1) * halfHeight, position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 direction = ScreenToWorldPoint(new Vector3(position.x, position.y, 1)) - transform.position;
			direction.Normalize();
			return new Ray(transform.position, direction);
		}

		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Matrix4x4 matrix = new Matrix4x4();
				matrix[0] = 1;
				matrix[5] = 1;
				matrix[10] = -1;
				matrix[15] = 1;
				matrix[12] = -transform.position.x;
				matrix[13] = -transform.position.y;
				matrix[14] = transform.position.z;
				return matrix;
			}
		}

		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (projection.HasValue) return projection.Value;
				float focal = 1 / halfViewTangent;
				Matrix4x4 matrix = new Matrix4x4();
				matrix[0] = focal * Screen.height / Screen.width;
				matrix[5] = focal;
				matrix[10] = -(farClipPlane + nearClipPlane) / (farClipPlane - nearClipPlane);
				matrix[14] = -2 * farClipPlane * nearClipPlane / (farClipPlane - nearClipPlane);
				matrix[11] = -1;
				return matrix;
			}
			set { projection = value; }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public Vector3 velocity;
		public float drag;

		public void AddForce(Vector3 force)
		{
			velocity += force * Time.deltaTime;
		}
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 extents;
	}

	public class Collider : Component
	{
		/// <summary>
		/// Every collider is a fixed unit cube at its object's position, whatever its shape or
		/// scale, unlike Unity, where bounds follow both.
		/// </summary>
		public Bounds bounds { get { return new Bounds { center = transform.position, extents = new Vector3(0.5f, 0.5f, 0.5f) }; } }
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;
	}

	public class AudioSource : Component
	{
		public float pitch = 1;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Texture : Object
	{
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Animation : Component
	{
		private string playing;

		public void Play(string animation)
		{
			playing = animation;
			Debug.Log(name + " plays " + animation);
		}

		/// <summary>
		/// Stays true until another Play, as nothing here runs or ends a clip, unlike Unity, where
		/// it turns false once the clip finishes.
		/// </summary>
		public bool IsPlaying(string animation)
		{
			return playing == animation;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in Engine.objects)
			{
				Collider collider = go.GetComponent(typeof(Collider)) as Collider;
				if (collider == null || !go.active) continue;
				Bounds box = collider.bounds;
				float enter = 0, exit = float.MaxValue;
				if (Slab(ray.origin.x, ray.direction.x, box.center.x, box.extents.x, ref enter, ref exit)
					&& Slab(ray.origin.y, ray.direction.y, box.center.y, box.extents.y, ref enter, ref exit)
					&& Slab(ray.origin.z, ray.direction.z, box.center.z, box.extents.z, ref enter, ref exit)
					&& enter < nearest)
				{
					nearest = enter;
					hit.transform = go.transform;
				}
			}
			return hit.transform != null;
		}

		private static bool Slab(float origin, float direction, float center, float extent, ref float enter, ref float exit)
		{
			if (direction == 0) return Math.Abs(origin - center) <= extent;
			float near = (center - extent - origin) / direction, far = (center + extent - origin) / direction;
			enter = Math.Max(enter, Math.Min(near, far));
			exit = Math.Min(exit, Math.Max(near, far));
			return enter <= exit;
		}
	}
}
