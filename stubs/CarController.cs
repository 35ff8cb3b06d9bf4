// Stand-in for the car-controller store asset: only the members that the game's scripts use. The
// car itself is not simulated. Not the asset's code.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool steeringWheelControl;
	public bool useAccelerometerForSteer;
}

public class RCCCarCamera : MonoBehaviour
{
}
