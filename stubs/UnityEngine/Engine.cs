// Plain stand-in for the Unity engine's frame, levels, time, input, saved settings and console.
// Engine, Application.AddLevel and settable Input are the host's part: a host plays the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour behaviour;
			public string method;
			public float due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();

		public static void RunFrame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component component in go.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour == null || !go.active) continue;
					if (!behaviour.started)
					{
						behaviour.started = true;
						behaviour.Send("Start", null);
					}
					if (go.active) behaviour.Send("Update", null);
				}
			}
			foreach (Invocation invocation in invokes.FindAll(i => i.due <= Time.time))
			{
				invokes.Remove(invocation);
				invocation.behaviour.Send(invocation.method, null);
			}
			foreach (GameObject go in objects.ToArray())
			{
				if (go.active) go.SendMessage("LateUpdate");
			}
			foreach (GameObject go in objects)
			{
				Rigidbody body = go.GetComponent(typeof(Rigidbody)) as Rigidbody;
				if (body != null && go.active) go.transform.position += body.velocity * Time.deltaTime;
			}
			objects.FindAll(go => go.destroyed).ForEach(Remove);
			int? level = Application.requested;
			if (level == null) return;
			Application.requested = null;
			new List<GameObject>(objects).ForEach(Remove);
			Application.loadedLevel = level.Value;
			Application.loadedLevelName = Application.levels[level.Value].Key;
			Application.levels[level.Value].Value();
		}

		public static void Reset()
		{
			new List<GameObject>(objects).ForEach(Remove);
			Application.levels.Clear();
			Application.requested = null;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Time.time = 0;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.acceleration = Vector3.zero;
		}

		private static void Remove(GameObject go)
		{
			if (go.active) go.SendMessage("OnDisable");
			go.SendMessage("OnDestroy");
			objects.Remove(go);
			invokes.RemoveAll(i => i.behaviour.gameObject == go);
		}
	}

	public static class Application
	{
		internal static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		internal static int? requested;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void AddLevel(string name, Action build)
		{
			levels.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static void LoadLevel(int index)
		{
			Request(index < levels.Count ? index : -1, index);
		}

		public static void LoadLevel(string name)
		{
			Request(levels.FindIndex(level => level.Key == name), name);
		}

		private static void Request(int index, object level)
		{
			if (index < 0) Debug.Log("Level '" + level + "' couldn't be loaded: it is not in the build");
			else requested = index;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held only in memory for this process, unlike Unity, which stores them on the device so
		/// they outlast the run.
		/// </summary>
		private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480 unless set, unlike Unity, where these read-only values report the
		/// actual screen.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}
}
