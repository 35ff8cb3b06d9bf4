/*
 * Stores 1 under "Level11" whenever an object tagged Player enters this trigger.
 */
using UnityEngine;

public class Playpref10 : MonoBehaviour {

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			PlayerPrefs.SetInt ("Level11", 1);
			print (PlayerPrefs.GetInt ("Level11"));
		}
	}
}
