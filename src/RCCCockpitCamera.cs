using UnityEngine;

/// <summary>
/// Empty component with no logic of its own.
/// </summary>
public class RCCCockpitCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
