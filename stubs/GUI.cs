// Stand-in for Unity 4's immediate GUI, screen, time, input and application (namespace UnityEngine),
// written from src/'s calls, not Unity's code. Nothing is drawn: each GUI call is recorded in the
// frame's draw list; input comes from the host's taps and axes.
namespace UnityEngine {
	public static class GUI {
		public static Color backgroundColor = Color.white;
		public static Color color = Color.white;

		// True in the frame of a tap inside position, unless an earlier control took that tap.
		public static bool Button (Rect position, Texture image) {
			Host.Draw("Button", image, position);
			return Host.TakeTap(position);
		}

		public static void Label (Rect position, string text, GUIStyle style) { Host.Draw("Label", text, position); }
		public static void Box (Rect position, string text) { Host.Draw("Box", text, position); }
		public static void DrawTexture (Rect position, Texture image) { Host.Draw("Texture", image, position); }

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) {
			DrawTexture(position, image);
		}
	}

	public static class Screen {
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input {
		public static int touchCount { get { return Host.tap.HasValue ? 1 : 0; } }

		// A tap is one touch that begins in its frame, at (x, height - y).
		public static Touch GetTouch (int index) {
			return new Touch { phase = TouchPhase.Began, position = new Vector2(Host.tap.Value.x, Screen.height - Host.tap.Value.y) };
		}

		public static float GetAxis (string axisName) {
			return axisName == "Horizontal" ? Host.horizontal : axisName == "Vertical" ? Host.vertical : 0;
		}
	}

	public static class Application {
		// The level is built at the end of the frame.
		public static void LoadLevel (string name) { Host.next = name; }
		public static void Quit () { Host.quit = true; }
		public static void OpenURL (string url) { Host.urls.Add(url); }
	}
}
