/*
 * Stores 1 under "Level14" whenever an object tagged Player enters this trigger.
 */
using UnityEngine;

public class Playpref13 : MonoBehaviour {
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			PlayerPrefs.SetInt ("Level14", 1);
			print (PlayerPrefs.GetInt ("Level14"));
		}
	}
}
