using UnityEngine;

public class Playpref1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			PlayerPrefs.SetInt ("Level2", 1);
			print (PlayerPrefs.GetInt ("Level2"));
		}
	}
}
