// The stand-in engine's own members, not Unity's: the frame loop that calls the scripts' messages,
// and what the host and tests drive it with (step a frame, tap, press a key, fire a trigger, set
// the screen and level, list the objects and what the last frame drew).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class StandIn
	{
		public static TextWriter Out = Console.Out;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly SortedDictionary<string, int> prefs = new SortedDictionary<string, int>(StringComparer.Ordinal);
		internal static readonly List<string> levels = new List<string>();
		internal static readonly List<string> drawn = new List<string>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		static readonly List<Tuple<double, MonoBehaviour, string>> invokes = new List<Tuple<double, MonoBehaviour, string>>();
		static double time;
		static float[] tapNext, tap;
		internal static KeyCode? keyNext, keyDown, keyUp;
		internal static string pendingLevel;

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }
		public static IReadOnlyDictionary<string, int> Prefs { get { return prefs; } }
		public static IReadOnlyList<string> Drawn { get { return drawn; } }

		public static IReadOnlyList<Component> ComponentsOf(GameObject go) { return go.components; }
		public static string AnimatorState(Animator animator) { return animator.state; }

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		public static void SetLevel(string name)
		{
			Application.loadedLevelName = name;
		}

		public static void Tap(float x, float y) { tapNext = new[] { x, y }; }
		public static void PressKey(KeyCode key) { keyNext = key; }

		public static void Trigger(GameObject go, GameObject other)
		{
			var collider = other.GetComponent<Collider>();
			// Only go's components receive OnTriggerEnter. Unity also sends OnTriggerEnter to the
			// other object's scripts.
			foreach (var component in go.components.ToArray())
				Send(component, "OnTriggerEnter", collider);
		}

		// Everything back to a new start: no objects, prefs, ads or time.
		public static void Reset()
		{
			DestroyAll();
			prefs.Clear(); levels.Clear(); drawn.Clear();
			time = 0; tapNext = tap = null; keyNext = keyDown = keyUp = null; pendingLevel = null;
			Time.timeScale = 1; Time.deltaTime = 0; AudioListener.volume = 1;
			SetScreen(1280, 800); SetLevel(""); GUI.matrix = Matrix4x4.identity;
			Heyzap.HeyzapAds.Reset();
			UnityEngine.Advertisements.Advertisement.initialized = false;
			StartApp.StartAppWrapper.loaded = false;
		}

		// One frame: Start, Update, due invokes, the OnGUI pass, gizmos, then a pending level load.
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			keyUp = keyDown; keyDown = keyNext; keyNext = null;
			tap = tapNext; tapNext = null;
			foreach (var b in Running(false))
			{
				b.started = true;
				Send(b, "Start", null);
			}
			foreach (var b in Running(true))
				Send(b, "Update", null);
			Tuple<double, MonoBehaviour, string> due;
			while ((due = invokes.Where(i => i.Item1 <= time + 1e-6).OrderBy(i => i.Item1).FirstOrDefault()) != null)
			{
				invokes.Remove(due);
				if (due.Item2 != null && !Send(due.Item2, due.Item3, null))
					Print("Trying to Invoke method: " + due.Item2.GetType().Name + "." + due.Item3 + " couldn't be called.");
			}
			drawn.Clear();
			// OnGUI runs once a frame here, with the frame's tap as its only input. Unity calls it
			// several times a frame, once for each GUI event such as layout and repaint.
			foreach (var b in Running(true))
			{
				GUI.matrix = Matrix4x4.identity;
				Send(b, "OnGUI", null);
			}
			// OnDrawGizmos runs every frame here. Unity calls it only in the editor, never in a
			// built player.
			foreach (var b in Running(true))
			{
				Gizmos.matrix = Matrix4x4.identity;
				Send(b, "OnDrawGizmos", null);
			}
			tap = null;
			if (pendingLevel != null)
			{
				DestroyAll();
				LevelIndex(pendingLevel);
				Application.loadedLevelName = pendingLevel;
				pendingLevel = null;
			}
		}

		static void DestroyAll()
		{
			foreach (var go in objects)
				go.destroyed = true;
			objects.Clear();
			invokes.Clear();
		}

		static List<MonoBehaviour> Running(bool started)
		{
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<MonoBehaviour>()
				.Where(b => b.enabled && b.started == started).ToList();
		}

		internal static void Wake()
		{
			foreach (var go in objects.Where(o => o.activeInHierarchy).ToList())
				foreach (var component in go.components.Where(c => !c.awake).ToList())
				{
					component.awake = true;
					Send(component, "Awake", null);
				}
		}

		internal static void Schedule(MonoBehaviour target, string methodName, float delay)
		{
			invokes.Add(Tuple.Create(time + delay, target, methodName));
		}

		// Calls the named method, private or public, that takes no value or this one. An exception
		// is printed on one line, as Unity logs it, and the game goes on.
		internal static bool Send(Component target, string methodName, object value)
		{
			if (target == null)
				return false;
			var key = Tuple.Create(target.GetType(), methodName);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = FindMethod(key.Item1, methodName);
			if (method == null)
				return false;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + method.DeclaringType.Name + "." + methodName + ")");
			}
			return true;
		}

		static MethodInfo FindMethod(Type type, string methodName)
		{
			for (; type != typeof(Component); type = type.BaseType)
			{
				var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
				if (method != null)
					return method;
			}
			return null;
		}

		internal static Rect Draw(string kind, Rect position, string text)
		{
			var min = GUI.matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			var max = GUI.matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			var onScreen = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
			drawn.Add(kind + " " + onScreen + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\""));
			return onScreen;
		}

		internal static bool TakeTap(Rect r)
		{
			if (tap == null || tap[0] < r.x || tap[0] > r.x + r.width || tap[1] < r.y || tap[1] > r.y + r.height)
				return false;
			tap = null;
			return true;
		}

		internal static int LevelIndex(string name)
		{
			if (!levels.Contains(name))
				levels.Add(name);
			return levels.IndexOf(name);
		}

		public static void Print(string line)
		{
			Out.WriteLine(line);
		}

		public static string Number(float value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}
}
