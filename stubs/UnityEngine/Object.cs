// Stand-in for the engine's object model (Object, GameObject, components, Transform): a plain
// replacement that lets the scripts run on the host in Engine.cs, not the engine itself.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>Deferred to the end of the frame, so the caller's next lines still run.</summary>
		public static void Destroy(Object obj) => Engine.Destroy(obj);

		public static void DontDestroyOnLoad(Object target) =>
			((target as GameObject) ?? ((Component)target).gameObject).kept = true;

		/// <summary>Clones a GameObject with its components and children; given a component, returns the clone's.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Engine.Instantiate(original, position, rotation);

		internal Object ShallowCopy() => (Object)MemberwiseClone();

		public static implicit operator bool(Object obj) => !(obj is null) && !obj.destroyed;

		/// <summary>A destroyed object equals null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b) => (!a && !b) || ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept, inScene;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Add(new Transform());
			Engine.Register(this);
		}

		public Transform transform { get; }
		public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component component)
		{
			component.owner = this;
			components.Add(component);
			Engine.Added(component);
			return component;
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			Engine.ActiveChanged(this, value);
		}

		public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c));
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		/// <summary>By class name, as the scripts reach classes of the other part.</summary>
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public void SendMessage(string methodName) => Engine.Send(this, methodName, null, true);
		public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, new[] { value }, true);

		/// <summary>Active objects only.</summary>
		public static GameObject Find(string name) => Engine.Find(name);
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public override string name { get => owner.name; set => owner.name = value; }
		public string tag { get => owner.tag; set => owner.tag = value; }

		public Component GetComponent(Type type) => owner.GetComponent(type);
		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
		public Component GetComponent(string type) => owner.GetComponent(type);
		public void SendMessage(string methodName) => owner.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => owner.SendMessage(methodName, value);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, 0);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);
		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>Children follow their parent by position only; rotation and scale are kept, not applied.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform is null ? value : value - parentTransform.position;
		}

		/// <summary>Children by name path, such as "Static/1. Background"; inactive ones too.</summary>
		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string part in path.Split('/'))
			{
				found = found.children.Find(child => child.name == part);
				if (found is null)
					return null;
			}
			return found;
		}

		public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
		public void Translate(Vector3 translation) => position += translation;
		public void Rotate(Vector3 eulers) => rotation.eulerAngles += eulers;
	}
}
