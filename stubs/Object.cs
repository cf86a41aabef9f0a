// Stand-in for Unity 4's engine (namespace UnityEngine), written from src/'s calls, not Unity's code:
// objects, components, scripts and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool alive { get { return !destroyed; } }

		public static implicit operator bool (Object o) { return o != null && o.alive; }

		// Copies a GameObject, or the GameObject of a component, and returns the copy of what it was given.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Component part = original as Component;
			GameObject source = part != null ? part.gameObject : (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform)) copy.Attach((Component)c.MemberwiseClone());
			return part != null ? copy.GetComponent(part.GetType()) : copy;
		}

		public static void Destroy (Object obj) { Destroy(obj, 0); }
		public static void Destroy (Object obj, float t) { Host.Destroy(obj, t); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool alive { get { return !destroyed && gameObject.alive; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			Host.Run(this, routine);
			return new Coroutine();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = Attach(new Transform());
			Host.scene.Add(this);
		}

		internal T Attach<T> (T part) where T : Component {
			part.gameObject = this;
			MonoBehaviour script = part as MonoBehaviour;
			if (script != null) script.started = false;
			components.Add(part);
			return part;
		}

		public T AddComponent<T> () where T : Component, new() {
			foreach (RequireComponent need in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) Attach((Component)Activator.CreateInstance(need.type));
			// No Awake or OnEnable is sent. Unity calls Awake within AddComponent; here a script
			// first runs at its Start in a later Frame.
			return Attach(new T());
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent (Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public void SetActive (bool value) { active = value; }
		public bool activeSelf { get { return active; } }
		public GameObject gameObject { get { return this; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			// A tag that was never defined gives an empty array here; Unity throws for it.
			return Host.scene.FindAll(o => o.active && o.tag == tag).ToArray();
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		internal readonly Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine {
	}
}
