/*
 * Holds a terrain identifier string on a GameObject, editable in the Inspector.
 */
using UnityEngine;

public class EasyRoads3DTerrainID : MonoBehaviour
{
	public string terrainid;
}
