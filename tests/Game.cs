using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Feeds the host's commands to the game on a new engine and returns what the game printed.
static class Game
{
	public static string Run(string commands)
	{
		StandIn.Reset();
		return More(commands);
	}

	public static string More(string commands)
	{
		var output = new StringWriter();
		StandIn.Out = output;
		foreach (var line in commands.Split(';'))
			Host.Execute(line);
		return output.ToString();
	}

	public static int Count(string log, string text)
	{
		return log.Split('\n').Count(line => line.Trim() == text);
	}

	public static bool Active(string name)
	{
		return StandIn.Objects.First(o => o.name == name).activeInHierarchy;
	}

	public static T Get<T>(string name) where T : Component
	{
		return StandIn.Objects.First(o => o.name == name).GetComponent<T>();
	}

	// Unity calls OnGUI more than once a frame (the tap's event, then the repaint); this adds that
	// later pass for the named object's script, in each frame while it is active and enabled.
	public static void LaterGUIPass(string name)
	{
		var target = StandIn.ComponentsOf(StandIn.Objects.First(o => o.name == name)).OfType<MonoBehaviour>().First();
		new GameObject("Repaint").AddComponent<Repaint>().target = target;
	}

	class Repaint : MonoBehaviour
	{
		public MonoBehaviour target;

		void OnGUI()
		{
			if (target.enabled && target.gameObject.activeInHierarchy)
				target.SendMessage("OnGUI", null, SendMessageOptions.DontRequireReceiver);
		}
	}
}
