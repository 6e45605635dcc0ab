// The host's part: starts the game as a new app start would, and carries out the example's
// commands (load, tap, click, key, wait, show, pref).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Simulates app launches and carries out the example's text commands against the built scenes.
/// Boot resets the engine and puts every writable static field of the game's assembly back to its
/// first-boot value. It then reloads preferences and loads the first scene name. Execute splits a
/// line into words and dispatches it; input commands are each followed by one Engine.Step, while
/// wait runs the engine for a given time. Resolve maps root/child paths to objects for tap, click
/// and show, and Click either prints a returned value or sends a message.
/// </summary>
public static class Host
{
	/// <summary>
	/// Launch values of the game's static fields, filled on the first restore and kept for every
	/// later boot.
	/// </summary>
	static Dictionary<FieldInfo, object> statics;

	/// <summary>A new app start: a fresh engine, the game's statics as at launch, the save read again, the first scene loaded.</summary>
	public static void Boot()
	{
		Engine.Reset();
		// Runs before the first scene loads, so that scene's scripts start from launch values.
		RestoreStatics();
		PlayerPrefs.Reload();
		Engine.SceneBuilder = Scenes.Build;
		Engine.Scenes = Scenes.Names.ToList();
		Engine.LoadScene(Scenes.Names[0]);
	}

	static void RestoreStatics()
	{
		// Static fields of every type in the game's assembly, except constants, readonly fields
		// and delegate-typed fields.
		IEnumerable<FieldInfo> fields = typeof(DataEntry_fifth).Assembly.GetTypes()
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsSubclassOf(typeof(Delegate)));
		// Only the first call records the current values as the launch state.
		if (statics == null) statics = fields.ToDictionary(f => f, f => Copy(f.GetValue(null)));
		// Each restore writes a fresh copy, so changes a run makes to an array or list don't reach
		// the snapshot.
		foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, Copy(s.Value));
	}
	static object Copy(object value)
	{
		// Arrays are cloned shallowly and generic lists are rebuilt through a constructor taking
		// the list; other reference values are shared.
		if (value is Array) return ((Array)value).Clone();
		if (value is IList && value.GetType().IsGenericType) return Activator.CreateInstance(value.GetType(), value);
		return value;
	}

	/// <summary>Finds an object by its path from a scene root, inactive ones and prefabs too.</summary>
	public static GameObject Resolve(string path)
	{
		// Splits at the first slash only: "HUD/time_img/time_lbl" gives root "HUD" and child path
		// "time_img/time_lbl".
		string[] parts = path.Split(new[] { '/' }, 2);
		// Roots may share a name; the first one holding the child path wins.
		foreach (GameObject root in Engine.Roots.Where(r => r.name == parts[0]))
		{
			Transform t = parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
			if (t != null) return t.gameObject;
		}
		throw new ArgumentException("no object at " + path);
	}

	public static void Execute(string line)
	{
		// Runs of spaces are dropped, so Rest rejoins words with single spaces.
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "load":
				Application.LoadLevel(w[1]);
				Engine.Step();
				break;
			case "tap":
				GameObject tapped = Resolve(Rest(w, 1));
				Engine.Tap(tapped);
				Engine.Step();
				break;
			case "click":
				Click(w[1], w[2], w.Length > 3 ? Rest(w, 3) : null);
				Engine.Step();
				break;
			case "key":
				if (w[1] != "escape") throw new ArgumentException("only 'key escape' is known");
				Engine.PressEscape();
				Engine.Step();
				break;
			case "wait":
				// Parsed culture-independently, so "0.5" reads as half a second in any locale.
				Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
				break;
			case "show":
				Console.WriteLine(Show(Resolve(Rest(w, 1))));
				break;
			case "pref":
				if (w.Length > 2)
				{
					// A whole-number value is stored as an int; anything else is stored as the
					// text of the remaining words.
					if (int.TryParse(w[2], out int n)) PlayerPrefs.SetInt(w[1], n);
					else PlayerPrefs.SetString(w[1], Rest(w, 2));
					PlayerPrefs.Save();
				}
				Console.WriteLine(w[1] + " = " + (PlayerPrefs.HasKey(w[1]) ? PlayerPrefs.GetString(w[1], null) ?? PlayerPrefs.GetInt(w[1]).ToString() : "(none)"));
				break;
			default:
				throw new ArgumentException("unknown command " + w[0]);
		}
	}
	static string Rest(string[] w, int from) { return string.Join(" ", w.Skip(from)); }

	/// <summary>An NGUI button press: SendMessage to the target, with the pressed button or a number as argument.</summary>
	public static void Click(string path, string method, string argument)
	{
		GameObject target = Resolve(path);
		// A value-returning method takes precedence over SendMessage.
		if (PrintsValue(target, method, argument)) return;
		if (argument == null) { target.SendMessage(method); return; }
		float number;
		// "3" is sent as the int 3 and "2.5" as the float 2.5; a non-number is resolved as an
		// object path and that object is sent.
		if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			target.SendMessage(method, argument.Contains(".") ? (object)number : (int)number);
		else
			target.SendMessage(method, Resolve(argument));
	}

	/// <summary>A method that gives back a value (a price) is called directly and the value printed.</summary>
	static bool PrintsValue(GameObject target, string method, string argument)
	{
		// Only components on the target itself, inactive ones included, not those on its children.
		foreach (Component c in target.GetComponentsInChildren(typeof(MonoBehaviour), true).Where(c => c.gameObject == target))
		{
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (argument == null ? 0 : 1));
			// Methods without a result and coroutines are skipped, so those calls go through
			// SendMessage.
			if (m == null || m.ReturnType == typeof(void) || m.ReturnType == typeof(IEnumerator)) continue;
			object[] args = argument == null ? new object[0] : new object[] { Convert.ChangeType(argument, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
			Console.WriteLine(method + " = " + m.Invoke(c, args));
			return true;
		}
		return false;
	}

	public static string Show(GameObject go)
	{
		List<string> parts = new List<string>();
		// activeSelf true with activeInHierarchy false means an ancestor is inactive.
		parts.Add(go.activeInHierarchy ? "active" : go.activeSelf ? "active (parent inactive)" : "inactive");
		parts.Add("tag=" + go.tag);
		parts.Add("name=" + go.name);
		UILabel label = go.GetComponent<UILabel>();
		if (label != null) parts.Add("label=\"" + label.text + "\"");
		GUIText guiText = go.GetComponent<GUIText>();
		if (guiText != null) parts.Add("text=\"" + guiText.text + "\"");
		UI2DSprite sprite2D = go.GetComponent<UI2DSprite>();
		if (sprite2D != null) parts.Add("fill=" + sprite2D.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) + (sprite2D.sprite2D != null ? " sprite=" + sprite2D.sprite2D.name : ""));
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		if (renderer != null) parts.Add("sprite=" + (renderer.sprite != null ? renderer.sprite.name : "none") + (renderer.enabled ? "" : " (hidden)"));
		Animation animation = go.GetComponent<Animation>();
		if (animation != null && animation.lastPlayed != null) parts.Add("animation=" + animation.lastPlayed + (animation.isPlaying ? " (playing)" : ""));
		Camera camera = go.GetComponent<Camera>();
		if (camera != null) parts.Add("orthographicSize=" + camera.orthographicSize.ToString("0.###", CultureInfo.InvariantCulture));
		// Adds up the coroutines running on each script attached to this object.
		int running = go.GetComponentsInChildren(typeof(MonoBehaviour), true).Where(c => c.gameObject == go).Sum(c => Engine.Running((MonoBehaviour)c));
		if (running > 0) parts.Add("coroutines=" + running);
		parts.Add("position=" + go.transform.position);
		return go.name + ": " + string.Join(" ", parts);
	}
}
