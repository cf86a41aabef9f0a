/*
 * Drives the game from text. Main builds the levels and plays 0.1 s, so the first Start and Update
 * calls run and the opening screen is printed. It then passes each input line to Command until
 * input ends, a line reads quit, or a script quits. Command turns a verb and its numbers into 1/30
 * s frames and reports the last frame: draws, enabled GUIText and GUITexture, level change, new
 * URLs and quitting. Inspect and Show list components by reflection.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The start: builds the levels, loads "Menu" at 1280 x 720 and plays the commands read from standard
// input, one a line, printing after each what the last frame showed.
public static class Program {
	const float FrameTime = 1 / 30f;

	public static void Main () {
		Levels.Start();
		Console.Write(Command("wait 0.1"));
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Console.Write(Command(line));
	}

	public static string Command (string line) {
		StringWriter output = new StringWriter();
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		float[] n = new float[Math.Max(0, words.Length - 1)];
		// TryParse with the invariant culture takes "1.5" but not "1,5". All stops at the first
		// failure and is true when there are no arguments.
		bool numbers = words.Skip(1).Select((w, i) => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out n[i])).All(ok => ok);
		string level = Host.level;
		int urls = Host.urls.Count;
		GameObject player = GameObject.FindGameObjectsWithTag("Player").FirstOrDefault();
		// The key is the verb plus its argument count, so "move 1 0 2" gives "move 3". Only
		// inspect may take a word that is not a number. Any other such line, or an empty one,
		// gives "" and falls to default.
		string verb = words.Length > 0 && (numbers || words[0] == "inspect") ? words[0] + " " + n.Length : "";
		switch (verb) {
		case "tap 2":
			Host.Tap(n[0], n[1]);
			Host.Frame(FrameTime);
			break;
		case "move 3":
			if (player == null) { output.WriteLine("no player in this level"); break; }
			Vector3 way = new Vector3(n[0], n[1], n[2]);
			// The player moves at 5 units a second. "move 0 0 10" takes ceil(10 / 5 * 30) = 60
			// frames of 1/6 unit each, and a zero move still takes one frame. The loop ends early
			// if the controller is destroyed or the game quits.
			int steps = Math.Max(1, (int)Math.Ceiling(way.magnitude / 5 / FrameTime));
			CharacterController body = player.GetComponent<CharacterController>();
			for (int i = 0; i < steps && body && !Host.quit; i++) {
				body.Move(way * (1f / steps));
				Host.Frame(FrameTime);
			}
			break;
		case "turn 1":
			if (player == null) { output.WriteLine("no player in this level"); break; }
			player.transform.Rotate(new Vector3(0, n[0], 0));
			Host.Frame(FrameTime);
			break;
		case "axis 2":
			Host.SetAxes(n[0], n[1]);
			Host.Frame(FrameTime);
			break;
		case "wait 1":
			// "wait 0.1" runs 3 frames: t takes 0, 1/30 and 2/30, and at 3/30 it is no longer
			// below 0.1 less the 1e-4 slack for float error.
			for (float t = 0; t < n[0] - 1e-4f && !Host.quit; t += FrameTime) Host.Frame(FrameTime);
			break;
		case "inspect 0":
			foreach (GameObject o in Host.objects) output.WriteLine(o.name + " " + o.transform.position);
			break;
		case "inspect 1":
			Inspect(output, string.Join(" ", words.Skip(1)));
			break;
		default:
			output.WriteLine("cannot read: " + line);
			return output.ToString();
		}
		// drawn is emptied at the start of each frame's OnGUI, so this lists only the last frame's
		// calls. After inspect, which runs no frame, it repeats the previous frame's calls.
		foreach (var d in Host.drawn) output.WriteLine("drew " + d.kind + " " + d.what + " " + d.rect);
		foreach (GameObject o in Host.objects.Where(o => o.activeSelf)) {
			GUIText label = o.GetComponent<GUIText>();
			GUITexture picture = o.GetComponent<GUITexture>();
			if (label && label.enabled) output.WriteLine("GUIText " + o.name + " size " + label.fontSize + " offset " + label.pixelOffset);
			if (picture && picture.enabled) output.WriteLine("GUITexture " + o.name + " inset " + picture.pixelInset);
		}
		if (Host.level != level) output.WriteLine("loaded " + Host.level);
		foreach (string url in Host.urls.Skip(urls)) output.WriteLine("opened " + url);
		if (Host.quit) output.WriteLine("quit");
		return output.ToString();
	}

	// The object's active flag, place and turn, and each component's public fields and properties.
	static void Inspect (TextWriter output, string name) {
		GameObject o = Host.Find(name);
		if (o == null) { output.WriteLine("no object " + name); return; }
		output.WriteLine(o.name + " active " + o.activeSelf + " position " + o.transform.position + " rotation " + o.transform.rotation);
		foreach (Component c in Host.Components(o)) {
			output.WriteLine("  " + c.GetType().Name);
			// Members declared on Component, Object or object, such as transform and name, are
			// left out, and so are indexers.
			foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
				if (m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(UnityEngine.Object) && m.DeclaringType != typeof(object)
					&& (m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters().Length == 0))
					output.WriteLine("    " + m.Name + " = " + Show(m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c)));
		}
	}

	static string Show (object value) {
		// Material is tested before UnityEngine.Object, which it derives from, so its texture
		// scales print instead of its name. A destroyed object prints "none".
		if (value is Material material) return material.ToString();
		if (value is UnityEngine.Object named) return named ? named.name : "none";
		if (value is IEnumerable list && !(value is string)) return "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]";
		return value == null ? "none" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
