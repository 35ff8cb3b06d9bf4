/*
 * Draws each listed brake zone as a translucent red editor box, sized from its BoxCollider and
 * placed in the zone's local space.
 */
using UnityEngine;
using System.Collections.Generic;

public class RCCAIBrakeZonesContainer : MonoBehaviour {

	public List<Transform> brakeZones = new List<Transform>();				// Brakezones

	void OnDrawGizmos(){

		for(int i =0;i<brakeZones.Count;i++){
					
			Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
			Gizmos.color = new Color (1, 0, 0, .25f);
			Vector3 size = brakeZones [i].GetComponent<BoxCollider> ().size;
			Gizmos.DrawCube (Vector3.zero, size);
		}

	}

}
