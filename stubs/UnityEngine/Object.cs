// Stand-in for the Unity engine: objects, components, scripts and the message calls between them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Here only a null reference converts to false; Unity's Object also converts to false once the
	/// object has been destroyed.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) {
			return o != null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent (string type) { return gameObject.GetComponent(type); }
		public void SendMessage (string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
		public void BroadcastMessage (string methodName, object value = null) { gameObject.BroadcastMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so changing it calls no OnEnable or OnDisable on the script,
		/// which Unity's enabled property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			return Host.StartCoroutine(this, routine);
		}

		public void Invoke (string methodName, float time) {
			Host.Invoke(this, methodName, time);
		}
	}

	public sealed class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
			}
		}

		/// <summary>
		/// Adds the angles straight onto localEulerAngles without wrapping them into 0 to 360;
		/// Unity composes a rotation and reports normalised Euler angles.
		/// </summary>
		public void Rotate (float x, float y, float z) {
			localEulerAngles = localEulerAngles + new Vector3(x, y, z);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			Attach(new Transform());
			Host.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active {
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
			Host.StopInactive();
		}

		public void SetActiveRecursively (bool value) {
			activeSelf = value;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(value);
			Host.StopInactive();
		}

		public static GameObject Find (string name) {
			return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// Leaves the new component as the engine's serializer does: strings empty, arrays empty,
		/// curves without keys.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(AnimationCurve)) f.SetValue(c, new AnimationCurve());
			}
			Attach(c);
			return c;
		}

		void Attach (Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T>().ToArray();
		}

		public Component GetComponent (string type) {
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public void SendMessage (string methodName, object value = null) {
			if (!Deliver(methodName, value))
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		public void BroadcastMessage (string methodName, object value = null) {
			if (!Broadcast(methodName, value))
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver! (" + name + ")");
		}

		bool Broadcast (string methodName, object value) {
			bool received = Deliver(methodName, value);
			foreach (Transform child in transform.children.ToArray())
				received |= child.gameObject.Broadcast(methodName, value);
			return received;
		}

		internal bool Deliver (string methodName, object value) {
			if (!activeInHierarchy) return false;
			bool received = false;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray()) {
				MethodInfo m = Host.Method(mb, methodName, value);
				if (m == null) continue;
				received = true;
				Host.Call(mb, m, m.GetParameters().Length == 0 ? new object[0] : new object[] { value });
			}
			return received;
		}
	}
}
