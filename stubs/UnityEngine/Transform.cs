// Stand-in for the Unity engine (UnityEngine): Transform, with a world position and rotation and
// a parent for the hierarchy. Not Unity's code.
namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;

		internal Transform()
		{
		}

		public Vector3 position { get; set; }
		internal Quaternion rotation { get; set; } = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set { parentTransform = value; StandIn.Wake(); }
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		public Matrix4x4 localToWorldMatrix
		{
			get { return Matrix4x4.TRS(position, rotation, new Vector3(1, 1, 1)); }
		}

		public void Translate(float x, float y, float z)
		{
			position += rotation * new Vector3(x, y, z);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}
}
