// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI and gizmos. Nothing is rendered;
// what a frame draws is kept for the host to show, and a button answers the frame's tap. Not
// Unity's code.
namespace UnityEngine
{
	public class GUIStyle
	{
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		public static void Box(Rect position, string text, GUIStyle style)
		{
			StandIn.Draw("box", position, text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return StandIn.TakeTap(StandIn.Draw("button", position, text));
		}

		public static void Label(Rect position, string text)
		{
			StandIn.Draw("label", position, text);
		}
	}

	public static class Gizmos
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = new Color(1, 1, 1, 1);

		public static void DrawCube(Vector3 center, Vector3 size)
		{
			StandIn.drawn.Add("gizmo cube at " + matrix.MultiplyPoint(center) + " size " + matrix.MultiplySize(size) + " " + color);
		}
	}
}
