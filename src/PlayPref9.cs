/*
 * Stores 1 under "Level10" whenever an object tagged Player enters this trigger.
 */
using UnityEngine;

public class PlayPref9 : MonoBehaviour {
	
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			PlayerPrefs.SetInt ("Level10", 1);
			print (PlayerPrefs.GetInt ("Level10"));
		}
	}
}
