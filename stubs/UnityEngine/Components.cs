// Stand-in for the Unity engine (UnityEngine): the built-in components and assets that the game's
// scripts use, holding their state only. Not Unity's code.
namespace UnityEngine
{
	public class Collider : Component
	{
		internal virtual Vector3 box { get { return new Vector3(1, 1, 1); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
		internal override Vector3 box { get { return size; } }
	}

	public class Camera : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
	}

	public class Animator : Behaviour
	{
		internal string state = "";

		public void Play(string stateName)
		{
			state = stateName;
			StandIn.Print("animation " + stateName + " on " + name);
		}
	}

	public class MeshRenderer : Component
	{
		public Material sharedMaterial { get; set; }
	}

	public class Material : Object
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class AudioClip : Object
	{
	}
}
