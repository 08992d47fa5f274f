// Stand-in for the Unity engine's object model (Object, Component, Behaviour, MonoBehaviour,
// GameObject, Transform): only the members the game's scripts use, on the one scene that
// Player runs. It is not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A destroyed or missing object is false.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>Copies a GameObject and its components' field values as "name(Clone)".</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)") { active = source.active };
			clone.transform.position = source.transform.position;
			clone.transform.rotation = source.transform.rotation;
			foreach (Component part in source.components)
			{
				if (part is Transform) continue;
				Component copy = clone.AddComponent(part.GetType());
				for (Type type = part.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(copy, field.GetValue(part));
			}
			return clone;
		}

		/// <summary>Removes an object or component at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is not null) Player.removals.Add(obj);
		}

		public static void DestroyObject(Object obj) => Destroy(obj);

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIText guiText => gameObject.guiText;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

		/// <summary>Calls the method at game time now + time, then every repeatRate seconds (once when 0).</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Player.invokes.Add(new Player.Call { target = this, method = methodName, due = Time.time + time, rate = repeatRate });

		public static void print(object message) => Debug.Log(message);

		/// <summary>Calls a message by name whatever its access, as the engine does.</summary>
		internal void Send(string message) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool active = true;

		/// <summary>A new object joins the scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.scene.Add(this);
		}

		public Transform transform { get; }
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		/// <summary>An active object by name, or null.</summary>
		public static GameObject Find(string name) => Player.scene.Find(o => o.active && o.name == name);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 eulerAngles => rotation.eulerAngles;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray()) child.parent = null;
		}
	}
}
