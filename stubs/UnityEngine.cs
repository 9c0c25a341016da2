// Stand-in for the Unity engine: what src/ calls, with real arithmetic; the host sets Time.deltaTime.
using System;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal Num.Vector3 V => new(x, y, z);
		public static Vector3 zero => default;
		public static Vector3 operator *(Vector3 a, float d) => new(a.V * d);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(Num.Vector3.Lerp(a.V, b.V, Mathf.Clamp01(t)));
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		internal Quaternion(Num.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }
		internal Num.Quaternion Q => new(x, y, z, w);
		public static Quaternion identity => new(0, 0, 0, 1);
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(Num.Quaternion.Slerp(a.Q, b.Q, Mathf.Clamp01(t)));
	}

	public static class Mathf
	{
		internal static float Clamp01(float t) => Math.Clamp(t, 0f, 1f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class Transform
	{
		/// <summary>
		/// Assigning this keeps localPosition, so the world position moves; Unity's parent setter
		/// keeps the world pose instead.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Num.Vector3 Origin => parent?.position.V ?? default;
		Num.Quaternion Turn => parent?.rotation.Q ?? Num.Quaternion.Identity;
		public Vector3 position
		{
			get => new(Origin + Num.Vector3.Transform(localPosition.V, Turn));
			set => localPosition = new(Num.Vector3.Transform(value.V - Origin, Num.Quaternion.Inverse(Turn)));
		}
		public Quaternion rotation
		{
			get => new(Turn * localRotation.Q);
			set => localRotation = new(Num.Quaternion.Inverse(Turn) * value.Q);
		}
	}

	public class MonoBehaviour
	{
		public Transform transform { get; } = new();
		/// <summary>
		/// A missing method throws here; Unity logs an error instead.
		/// </summary>
		public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
	}

	public class Texture { }
}
