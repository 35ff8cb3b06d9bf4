/*
 * Stores 1 under "Level8" whenever an object tagged Player enters this trigger.
 */
using UnityEngine;

public class Playpref7 : MonoBehaviour {
	
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			PlayerPrefs.SetInt ("Level8", 1);
			print (PlayerPrefs.GetInt ("Level8"));
		}
	}
}
