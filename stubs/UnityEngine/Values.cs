/*
 * Stands in for the Unity engine: vectors, rotations, time, input, random numbers, the log and the
 * application's quit. The host sets the input for each frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString() => "(" + Vector3.F(x) + ", " + Vector3.F(y) + ")";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		internal static string F(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);

		public override string ToString() => "(" + F(x) + ", " + F(y) + ", " + F(z) + ")";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			var half = angle * Math.PI / 360;
			var s = (float)Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		// The rotation matrix of the quaternion; the zero quaternion leaves a vector as it is.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float xx = 2 * q.x * q.x, yy = 2 * q.y * q.y, zz = 2 * q.z * q.z, xy = 2 * q.x * q.y, xz = 2 * q.x * q.z, yz = 2 * q.y * q.z;
			float wx = 2 * q.w * q.x, wy = 2 * q.w * q.y, wz = 2 * q.w * q.z;
			return new Vector3(
				(1 - yy - zz) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
				(xy + wz) * v.x + (1 - xx - zz) * v.y + (yz - wx) * v.z,
				(xz - wy) * v.x + (yz + wx) * v.y + (1 - xx - yy) * v.z);
		}

		public override string ToString() => "(" + Vector3.F(x) + ", " + Vector3.F(y) + ", " + Vector3.F(z) + ", " + Vector3.F(w) + ")";
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime => 0.02f * timeScale;
	}

	public enum KeyCode { Return, Escape, P, A, D, W, S }

	// Keys and buttons are held by name; "Down" holds on the first frame that one is held.
	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();

		public static void Hold(Dictionary<string, float> frameAxes, HashSet<string> frameHeld)
		{
			axes = frameAxes;
			before = held;
			held = frameHeld;
		}

		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;
		public static bool GetButton(string buttonName) => held.Contains(buttonName);
		public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !before.Contains(buttonName);
		public static bool GetKey(KeyCode key) => GetButton(key.ToString());
		public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
		public static bool anyKeyDown => held.Any(n => !before.Contains(n));
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit() => quitting?.Invoke();

		internal static void Reset() => quitting = null;
	}
}
