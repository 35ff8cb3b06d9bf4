// Stand-in for the road-building store asset: a road marker and the road object settings that
// SurfaceScript reads. Not the asset's code.
using UnityEngine;

public class MarkerScript : MonoBehaviour
{
	public ObjectScript objectScript;
}

public class ObjectScript : MonoBehaviour
{
	public int materialType;
	public float surfaceOpacity = 1f;
}
