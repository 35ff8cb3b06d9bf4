/*
 * Turns this object every frame to face player, which is hidden from the inspector.
 */
using UnityEngine;

public class RCCChildFixedCam : MonoBehaviour {

	[HideInInspector]
	public Transform player;

	void Update () {
		
		transform.LookAt(player);
	
	}

}
