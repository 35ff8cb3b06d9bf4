using UnityEngine;

public class RCCNGUIController : MonoBehaviour {

	public float input;									// NGUI Button Input...
	public float sensitivity = 3f;						// Sensitivity
	bool pressing;										// Is Pressing ?

	void Start () {
	}

	void OnPress(bool isPressed) {

		if(isPressed)
			pressing = true;
		else
			pressing = false;
	}

	/// <summary>
	/// Ramps toward 1 while held and toward 0 when released; at sensitivity 3 each takes a third of
	/// a second.
	/// </summary>
	void Update () {

		if(pressing)					
			input += Time.deltaTime * sensitivity;									// Delta time to use UI button
		else
			input -= Time.deltaTime * sensitivity;
		
		if (input < 0) 										// Clamp
			input = 0;
		
		if (input > 1) 										// Clamp
			input = 1;

	}
}
