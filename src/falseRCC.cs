using UnityEngine;

public class falseRCC : MonoBehaviour {

	public GameObject aeroplane;

	// Use this for initialization
	void Awake () {
		// Done in Awake, so aeroplane is already inactive before any Start in the scene runs.
		aeroplane.SetActive (false);

	}

	// Update is called once per frame
	void Update () {
	
	}
}
