// Stand-in for the Unity engine (UnityEngine): the static services that the game's scripts call.
// What would leave the device (URLs, quitting, sound) is printed instead. Not Unity's code.
using System;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Only three keys exist here, unlike Unity's full KeyCode list.
	/// </summary>
	public enum KeyCode { E, R, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return StandIn.keyDown == key; }
		public static bool GetKeyUp(KeyCode key) { return StandIn.keyUp == key; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 800;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// Indexes are given in the order level names are first seen, not by the build settings as
		/// in Unity.
		/// </summary>
		public static int loadedLevel { get { return StandIn.LevelIndex(loadedLevelName); } }

		public static void LoadLevel(string name)
		{
			StandIn.Print("load level " + name);
			StandIn.pendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			// The name comes from the list of names seen so far, so an index not yet seen throws
			// ArgumentOutOfRangeException. Unity loads the scene at that build index instead.
			LoadLevel(StandIn.levels[index]);
		}

		public static void LoadLevelAsync(string levelName)
		{
			LoadLevel(levelName);
		}

		public static void OpenURL(string url)
		{
			StandIn.Print("open URL " + url);
		}

		public static void Quit()
		{
			StandIn.Print("quit");
		}
	}

	public static class PlayerPrefs
	{
		public static void SetInt(string key, int value) { StandIn.prefs[key] = value; }

		public static int GetInt(string key)
		{
			int value;
			return StandIn.prefs.TryGetValue(key, out value) ? value : 0;
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	/// <summary>
	/// AudioSource is a static class here. In Unity it is a component that has this static method.
	/// </summary>
	public static class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			StandIn.Print("play clip " + (clip == null ? "null" : clip.name));
		}
	}

	public static class Resources
	{
		// An asset is a file of that name, with any extension, in the Resources folder beside the binaries.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0)
				return null;
			var asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = Path.GetFileName(path);
			return asset;
		}
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		// Meets the nearest active collider's axis-aligned box that does not hold the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			var d = direction.normalized;
			float nearest = float.MaxValue;
			foreach (var go in StandIn.objects.ToArray())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (var component in go.components)
				{
					var collider = component as Collider;
					if ((object)collider == null)
						continue;
					var min = go.transform.position - collider.box * 0.5f;
					var max = go.transform.position + collider.box * 0.5f;
					float enter = 0, exit = maxDistance;
					bool inside = true;
					for (int axis = 0; axis < 3; axis++)
					{
						inside &= origin[axis] >= min[axis] && origin[axis] <= max[axis];
						if (Math.Abs(d[axis]) < 1e-6f)
						{
							if (origin[axis] < min[axis] || origin[axis] > max[axis])
								exit = -1;
							continue;
						}
						float t1 = (min[axis] - origin[axis]) / d[axis];
						float t2 = (max[axis] - origin[axis]) / d[axis];
						enter = Math.Max(enter, Math.Min(t1, t2));
						exit = Math.Min(exit, Math.Max(t1, t2));
					}
					if (!inside && enter <= exit && enter < nearest)
					{
						nearest = enter;
						hitInfo.transform = go.transform;
					}
				}
			}
			return nearest < float.MaxValue;
		}
	}
}
