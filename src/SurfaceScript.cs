/*
 * Gives this surface mesh its own copy of a material. A materialType of 0 on the parent's
 * MarkerScript selects the opaque resource and any other value the alpha one; the copy's alpha is
 * then set to surfaceOpacity.
 */
using System;
using UnityEngine;
public class SurfaceScript : MonoBehaviour
{
	private void Start()
	{
		Material material;
		if (base.transform.parent.GetComponent<MarkerScript>().objectScript.materialType == 0)
		{
			material = (Material)UnityEngine.Object.Instantiate(Resources.Load("surfaceMaterial", typeof(Material)));
		}
		else
		{
			material = (Material)UnityEngine.Object.Instantiate(Resources.Load("surfaceAlphaMaterial", typeof(Material)));
		}
		// Color is a struct, so it is copied, edited and assigned back; setting material.color.a
		// directly would not compile.
		Color color = material.color;
		color.a = base.transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;
		material.color = color;
		base.gameObject.GetComponent<MeshRenderer>().sharedMaterial = material;
	}
}
