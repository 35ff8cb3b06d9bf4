// Stand-in for the Unity engine (UnityEngine): objects, components and messages, only the members
// that the game's scripts call. Not Unity's code; StandIn.cs drives it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool alive { get { return true; } }

		public static Object Instantiate(Object original)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			// This is a shallow member copy. A cloned GameObject shares its component list and
			// Transform with the original, runs no constructor, so it joins no object list, and
			// gets no Awake. Unity builds an independent copy instead.
			return (Object)original.MemberwiseClone();
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || !a.alive;
			bool bNull = (object)b == null || !b.alive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			StandIn.objects.Add(this);
		}

		/// <summary>
		/// Any string is accepted here, unlike Unity, which throws when the tag is not defined.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal override bool alive { get { return !destroyed; } }

		public void SetActive(bool value)
		{
			active = value;
			if (value)
				StandIn.Wake();
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			var component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			StandIn.Wake();
			return component;
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (var component in components.ToArray())
				received |= StandIn.Send(component, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				StandIn.Print("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool alive { get { return gameObject.alive; } }
		internal bool awake, started;

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			gameObject.SendMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Changing it sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			StandIn.Schedule(this, methodName, time);
		}

		public static void print(object message)
		{
			StandIn.Print(message == null ? "Null" : message.ToString());
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
