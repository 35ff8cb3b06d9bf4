// The start: does the engine's part for the game's scripts on the stand-in engine. It reads
// commands, one a line, from the file named as its argument or from standard input, creates the
// game's classes by name, fills their Inspector fields and runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each command's first word picks a case in Execute. Objects are looked up by name in
/// StandIn.Objects, and words after a field or parameter name are parsed by Value according to that
/// member's declared type.
/// </summary>
public static class Host
{
	/// <summary>
	/// Seconds per simulated frame. "run" divides its time by this and rounds, so "run 1" steps 50
	/// frames, and a time under half a frame steps none.
	/// </summary>
	const float Frame = 0.02f;

	public static void Main(string[] args)
	{
		// Calls that take no explicit culture, such as int.Parse here and value.ToString() in
		// Format, then read and print numbers the same way on any machine locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		// Execute catches its own errors, so a bad line prints an error and reading goes on with
		// the next line.
		while ((line = input.ReadLine()) != null)
			Execute(line);
	}

	public static void Execute(string line)
	{
		// Runs of spaces and tabs count as one separator, and a line of only whitespace gives an
		// empty array.
		var w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines, and lines whose first word starts with #, do nothing.
		if (w.Length == 0 || w[0].StartsWith("#"))
			return;
		try
		{
			switch (w[0])
			{
				case "screen": StandIn.SetScreen(int.Parse(w[1]), int.Parse(w[2])); break;
				// The level name is the rest of the line, so it may contain spaces, but any run of
				// whitespace becomes one space.
				case "scene": StandIn.SetLevel(string.Join(" ", w.Skip(1))); break;
				case "new": New(w[1], w.Skip(2)); break;
				case "set": Set(w[1], w.Skip(2).ToArray()); break;
				case "tag": Find(w[1]).tag = w[2]; break;
				case "parent": Find(w[1]).transform.parent = Find(w[2]).transform; break;
				case "pos": Find(w[1]).transform.position = (Vector3)Value(typeof(Vector3), w.Skip(2).ToArray()); break;
				case "active": Find(w[1]).SetActive(bool.Parse(w[2])); break;
				case "pref": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
				case "run":
					// Each frame is a full StandIn.Step, so Start, Update, due invokes and the GUI
					// pass all run once per frame.
					for (int i = (int)Math.Round(Number(w[1]) / Frame); i > 0; i--)
						StandIn.Step(Frame);
					break;
				case "click": StandIn.Tap(Number(w[1]), Number(w[2])); break;
				// The key name must match a KeyCode member exactly. Any other name makes
				// Enum.Parse throw, and the error is printed below.
				case "key": StandIn.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); break;
				// The first object's components receive OnTriggerEnter with the second object's
				// collider.
				case "enter": StandIn.Trigger(Find(w[1]), Find(w[2])); break;
				case "send": Send(Find(w[1]), w[2], w.Skip(3).ToArray()); break;
				case "show":
					if (w.Length > 1)
						Show(Find(w[1]));
					else
						Show();
					break;
				default: throw new ArgumentException("unknown command " + w[0]);
			}
		}
		catch (Exception e)
		{
			// Too few words make an index such as w[2] or v[0] throw IndexOutOfRangeException,
			// which is reported as a missing value with the trimmed line. Every other exception
			// prints only its message.
			StandIn.Print("error: " + (e is IndexOutOfRangeException ? "missing value in '" + line.Trim() + "'" : e.Message));
		}
	}

	static GameObject Find(string name)
	{
		// The first object with that name wins, so a later object with a duplicate name can't be
		// reached by name.
		var go = StandIn.Objects.FirstOrDefault(o => o.name == name);
		// The cast to object makes this a plain reference test instead of Object's overloaded ==,
		// which treats destroyed objects as null.
		if ((object)go == null)
			throw new ArgumentException("unknown object " + name);
		return go;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// A new object with those components, their empty public fields filled as the Inspector would.
	static void New(string name, IEnumerable<string> typeNames)
	{
		// Every type name is resolved before the object exists, so an unknown name fails the
		// command without leaving a half-built object.
		var types = typeNames.Select(FindType).ToList();
		var go = new GameObject(name);
		// AddComponent calls StandIn.Wake, which only wakes components on active objects. Keeping
		// this object inactive therefore holds back Awake until all components exist and their
		// fields are filled.
		go.SetActive(false);
		foreach (var type in types)
		{
			var component = go.AddComponent(type);
			foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// Fields set by an initializer, and fields marked HideInInspector, are kept. A
				// value-type field boxes to a non-null value, so it keeps its default. Strings and
				// collections match no branch below and stay null.
				if (field.GetValue(component) != null || field.IsDefined(typeof(HideInInspector)))
					continue;
				// Each helper object is named OBJ.FIELD, so later commands can address it, as in
				// "show car.wheel".
				string path = name + "." + field.Name;
				var t = field.FieldType;
				if (t == typeof(GameObject))
					field.SetValue(component, new GameObject(path));
				else if (t == typeof(Transform))
					field.SetValue(component, new GameObject(path).transform);
				else if (typeof(Component).IsAssignableFrom(t))
					field.SetValue(component, new GameObject(path).AddComponent(t));
				else if (typeof(UnityEngine.Object).IsAssignableFrom(t))
				{
					// Other engine assets, such as a Material or an AudioClip, are made with their
					// parameterless constructor and named after the path.
					var asset = (UnityEngine.Object)Activator.CreateInstance(t);
					asset.name = path;
					field.SetValue(component, asset);
				}
				else if (t == typeof(GUIStyle))
					field.SetValue(component, new GUIStyle());
			}
		}
		// This wakes each component not yet awake, in the order they were added. Start waits for
		// the next Step.
		go.SetActive(true);
	}

	static Type FindType(string name)
	{
		// Only Component types are matched, by simple name, and namespaces are ignored. The
		// assembly holding AdsManager is searched before the one holding GameObject. Transform is
		// excluded because each GameObject already has one.
		var type = new[] { typeof(AdsManager).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes())
			.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t) && t != typeof(Transform));
		if (type == null)
			throw new ArgumentException("unknown type " + name);
		return type;
	}

	static void Set(string target, string[] values)
	{
		// The last dot splits the target, so object names may contain dots: "set car.wheel.radius
		// 2" sets radius on the object "car.wheel".
		int dot = target.LastIndexOf('.');
		if (dot < 0)
			throw new ArgumentException("set needs OBJ.FIELD");
		string fieldName = target.Substring(dot + 1);
		// Components are tried in the order they were added, so when two components have the same
		// field name, only the first can be set.
		foreach (var component in StandIn.ComponentsOf(Find(target.Substring(0, dot))))
		{
			var field = component.GetType().GetField(fieldName, BindingFlags.Public | BindingFlags.Instance);
			if (field != null)
			{
				field.SetValue(component, Value(field.FieldType, values));
				return;
			}
		}
		throw new ArgumentException("unknown field " + target);
	}

	/// <summary>
	/// Values are parsed by type. An int, float or bool takes one word, a Rect takes four numbers
	/// and a Vector3 takes three. A GameObject or component takes an object name. Extra words are
	/// ignored.
	/// </summary>
	static object Value(Type t, string[] v)
	{
		if (t == typeof(int))
			return int.Parse(v[0]);
		if (t == typeof(float))
			return Number(v[0]);
		if (t == typeof(bool))
			return bool.Parse(v[0]);
		// All words are joined, so "set a.label" with no words sets an empty string.
		if (t == typeof(string))
			return string.Join(" ", v);
		if (t == typeof(Rect))
			return new Rect(Number(v[0]), Number(v[1]), Number(v[2]), Number(v[3]));
		if (t == typeof(Vector3))
			return new Vector3(Number(v[0]), Number(v[1]), Number(v[2]));
		if (t == typeof(GameObject))
			return Find(v[0]);
		if (typeof(Component).IsAssignableFrom(t))
		{
			var component = Find(v[0]).GetComponent(t);
			if ((object)component == null)
				throw new ArgumentException(v[0] + " has no " + t.Name);
			return component;
		}
		// Arrays use their element type, and other generic types use their first type argument.
		// Each word becomes one element, so an element type that needs several words, such as
		// Vector3, reports a missing value.
		var element = t.IsArray ? t.GetElementType() : t.IsGenericType ? t.GetGenericArguments()[0] : null;
		if (element == null)
			throw new ArgumentException("can't set a field of type " + t.Name);
		var items = v.Select(s => Value(element, new[] { s })).ToArray();
		// A generic type is built with its parameterless constructor and filled with Add, so it
		// must implement IList; otherwise the cast throws.
		var list = t.IsArray ? (IList)Array.CreateInstance(element, items.Length) : (IList)Activator.CreateInstance(t);
		for (int i = 0; i < items.Length; i++)
		{
			if (t.IsArray)
				list[i] = items[i];
			else
				list.Add(items[i]);
		}
		return list;
	}

	static void Send(GameObject go, string method, string[] values)
	{
		// The first one-parameter method with this name, public or private, is found across the
		// components only to learn what type to parse the values into.
		var parameter = StandIn.ComponentsOf(go).SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(m => m.Name == method && m.GetParameters().Length == 1).Select(m => m.GetParameters()[0].ParameterType).FirstOrDefault();
		go.SendMessage(method, parameter == null || values.Length == 0 ? null : Value(parameter, values), SendMessageOptions.RequireReceiver);
	}

	static void Show()
	{
		StandIn.Print("level " + Application.loadedLevelName);
		StandIn.Print("volume " + StandIn.Number(AudioListener.volume) + ", time scale " + StandIn.Number(Time.timeScale));
		foreach (var pref in StandIn.Prefs)
			StandIn.Print("pref " + pref.Key + " " + pref.Value);
		foreach (var go in StandIn.Objects)
		{
			StandIn.Print("object " + go.name + (go.activeInHierarchy ? " active" : " inactive"));
			var text = go.GetComponent<GUIText>();
			if ((object)text != null)
				StandIn.Print("text " + go.name + ": " + text.text);
		}
		// Drawn holds only what the last Step's GUI and gizmo passes added, because Step clears it
		// before drawing.
		foreach (var drawn in StandIn.Drawn)
			StandIn.Print(drawn);
	}

	static void Show(GameObject go)
	{
		StandIn.Print("object " + go.name + " tag " + go.tag + " at " + go.transform.position + (go.activeInHierarchy ? " active" : " inactive"));
		// Transform is skipped because the object's position is already printed.
		foreach (var component in StandIn.ComponentsOf(go).Where(c => !(c is Transform)))
		{
			StandIn.Print("  " + component.GetType().Name);
			foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				StandIn.Print("    " + field.Name + " = " + Format(field.GetValue(component)));
			if (component is Behaviour)
				StandIn.Print("    enabled = " + ((Behaviour)component).enabled);
			if (component is UnityEngine.UI.Image)
				StandIn.Print("    fillAmount = " + StandIn.Number(((UnityEngine.UI.Image)component).fillAmount));
			if (component is GUIText)
				StandIn.Print("    text = " + ((GUIText)component).text + ", fontSize = " + ((GUIText)component).fontSize);
			if (component is MeshRenderer)
				StandIn.Print("    material = " + Format(((MeshRenderer)component).sharedMaterial));
			if (component is Animator)
				StandIn.Print("    state = " + StandIn.AnimatorState((Animator)component));
		}
	}

	/// <summary>
	/// A Material prints its name and color, and any other engine object prints its name. A float
	/// goes through StandIn.Number, so 1/3 prints as 0.333. Collections are formatted element by
	/// element, recursively.
	/// </summary>
	static string Format(object value)
	{
		if (value == null)
			return "null";
		if (value is Material)
			return ((Material)value).name + " " + ((Material)value).color;
		if (value is UnityEngine.Object)
			return ((UnityEngine.Object)value).name;
		if (value is float)
			return StandIn.Number((float)value);
		// Strings are excluded even though they are IEnumerable, so they don't print as lists of
		// characters.
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
		return value.ToString();
	}
}
