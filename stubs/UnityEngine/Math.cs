// Plain stand-in for the Unity engine's maths: vectors, 4×4 matrices and Mathf.
using System;
using System.Runtime.CompilerServices;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Sign(float f)
		{
			return f >= 0 ? 1 : -1;
		}

		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			// Unity's SmoothDamp uses a polynomial estimate of the decay, caps the speed and stops
			// at the target rather than pass it; this one uses the exact exponential with no cap
			// and no overshoot check.
			float omega = 2 / smoothTime, t = Time.deltaTime;
			float change = current - target, push = currentVelocity + omega * change;
			float decay = (float)Math.Exp(-omega * t);
			currentVelocity = (currentVelocity - omega * push * t) * decay;
			return target + (change + push * t) * decay;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }

		public void Normalize()
		{
			float length = magnitude;
			// Zeroes only an exact zero length, unlike Unity, which also zeroes lengths below
			// 1e-5.
			this = length > 0 ? this / length : zero;
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static float Angle(Vector3 from, Vector3 to)
		{
			float lengths = from.magnitude * to.magnitude;
			if (lengths == 0) return 0;
			return (float)(Math.Acos(Math.Clamp(Dot(from, to) / lengths, -1, 1)) * 180 / Math.PI);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static implicit operator Vector4(Vector3 v)
		{
			return new Vector4(v.x, v.y, v.z, 0);
		}
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static float Dot(Vector4 a, Vector4 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		}

		public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }
	}

	[InlineArray(16)]
	internal struct Sixteen
	{
		private float element;
	}

	public struct Matrix4x4
	{
		// Column-major, as in Unity: element (row, column) is at row + 4 × column.
		private Sixteen elements;

		public float this[int index] { get { return elements[index]; } set { elements[index] = value; } }

		public Matrix4x4 inverse
		{
			get
			{
				// Read as System.Numerics' row-major layout the elements are the transpose, and the
				// inverse of the transpose is the transpose of the inverse.
				Matrix4x4 copy = this;
				Numerics.Matrix4x4 result;
				Numerics.Matrix4x4.Invert(Unsafe.As<Matrix4x4, Numerics.Matrix4x4>(ref copy), out result);
				return Unsafe.As<Numerics.Matrix4x4, Matrix4x4>(ref result);
			}
		}

		public static Vector4 operator *(Matrix4x4 m, Vector4 v)
		{
			return new Vector4(m.Row(0, v), m.Row(1, v), m.Row(2, v), m.Row(3, v));
		}

		public Vector3 MultiplyPoint(Vector3 point)
		{
			Vector4 v = this * new Vector4(point.x, point.y, point.z, 1);
			return new Vector3(v.x / v.w, v.y / v.w, v.z / v.w);
		}

		public Vector3 MultiplyVector(Vector3 vector)
		{
			Vector4 v = this * (Vector4)vector;
			return new Vector3(v.x, v.y, v.z);
		}

		private float Row(int row, Vector4 v)
		{
			return this[row] * v.x + this[row + 4] * v.y + this[row + 8] * v.z + this[row + 12] * v.w;
		}
	}
}
