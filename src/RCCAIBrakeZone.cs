/*
 * Holds a brake zone's target speed, 50 by default.
 */
using UnityEngine;

public class RCCAIBrakeZone : MonoBehaviour {

	public float targetSpeed = 50f;							// Target Speed

}
