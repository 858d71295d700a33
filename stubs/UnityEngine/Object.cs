// Plain stand-in for the Unity engine's objects: GameObject, Component and MonoBehaviour, with the
// messages Unity sends by name. Not Unity's code; only what the scripts and their hosts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string ownName;

		public string name { get { return Holder.ownName; } set { Holder.ownName = value; } }

		internal virtual Object Holder { get { return this; } }

		/// <summary>
		/// Destroying a component marks its whole GameObject for removal, unlike Unity, which then
		/// removes only that component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj.Holder).destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		private bool isActive = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active
		{
			get { return isActive; }
			set
			{
				if (value == isActive) return;
				isActive = value;
				SendMessage(value ? "OnEnable" : "OnDisable");
			}
		}

		public Camera camera { get { return GetComponent(typeof(Camera)) as Camera; } }
		public Animation animation { get { return GetComponent(typeof(Animation)) as Animation; } }
		public Renderer renderer { get { return GetComponent(typeof(Renderer)) as Renderer; } }

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (isActive) component.Send("OnEnable", null);
			return component;
		}

		/// <summary>
		/// A message no component handles does nothing here, unlike Unity, whose SendMessage by
		/// default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (Component component in components.ToArray()) component.Send(method, value);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(go => go.tag == tag && go.isActive && !go.destroyed);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override Object Holder { get { return gameObject; } }

		public Transform transform { get { return gameObject.transform; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Rigidbody rigidbody { get { return GetComponent(typeof(Rigidbody)) as Rigidbody; } }
		public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }
		public AudioSource audio { get { return GetComponent(typeof(AudioSource)) as AudioSource; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		internal void Send(string method, object value)
		{
			MethodInfo message = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (message == null) return;
			try
			{
				message.Invoke(this, message.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { behaviour = this, method = methodName, due = Time.time + time });
		}
	}
}
