// Stand-in for Unity 4's cameras, lights, sound, particles, renderers and GUI elements (namespace
// UnityEngine), written from src/'s calls, not Unity's code. Nothing is rendered or heard: each keeps
// the state that the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float fieldOfView = 60;

		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main {
			get {
				foreach (GameObject o in Host.scene) {
					Camera c = o.GetComponent<Camera>();
					if (o.active && o.tag == "MainCamera" && c != null && c.enabled) return c;
				}
				return null;
			}
		}

		// Through that pixel (origin bottom left) of a perspective view with this field of view.
		public Ray ScreenPointToRay (Vector3 position) {
			float slope = (float)Math.Tan(fieldOfView * Math.PI / 360);
			Vector3 local = new Vector3((position.x / Screen.width * 2 - 1) * slope * Screen.width / Screen.height,
				(position.y / Screen.height * 2 - 1) * slope, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class Light : Behaviour {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public struct Particle {
		public float energy;
		public Color color;
		public Vector3 position;
	}

	// Emits minEmission..maxEmission particles a second with energy minEnergy..maxEnergy, each losing
	// 1 energy a second and removed at 0.
	public class ParticleEmitter : Component {
		public float minEmission, maxEmission, minEnergy, maxEnergy;
		List<Particle> list = new List<Particle>();
		float due;

		public Particle[] particles { get { return list.ToArray(); } set { list = new List<Particle>(value); } }
		public int particleCount { get { return list.Count; } }

		internal void Step (float deltaTime) {
			list = list.ConvertAll(p => { p.energy -= deltaTime; return p; });
			list.RemoveAll(p => p.energy <= 0);
			for (due += Random.Range(minEmission, maxEmission) * deltaTime; due >= 1; due--)
				list.Add(new Particle { energy = Random.Range(minEnergy, maxEnergy), color = Color.white, position = transform.position });
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material : Object {
		public Vector2 mainTextureScale = new Vector2(1, 1);
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public void SetTextureScale (string propertyName, Vector2 scale) { scales[propertyName] = scale; }

		public override string ToString () {
			string shown = "mainTextureScale " + mainTextureScale;
			foreach (KeyValuePair<string, Vector2> scale in scales) shown += ", " + scale.Key + " " + scale.Value;
			return shown;
		}
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
	}

	public class GUIText : Behaviour {
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class Texture : Object {
		public Texture (string name) { this.name = name; }
	}
}
