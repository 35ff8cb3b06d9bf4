using UnityEngine;

public class f1 : MonoBehaviour {

    public GameObject f1s;
	// Use this for initialization
	void Start () {

        // f1s must be assigned in the Inspector, or Start throws.
        f1s.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
