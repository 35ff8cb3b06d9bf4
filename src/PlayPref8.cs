/*
 * Stores 1 under "Level9" whenever an object tagged Player enters this trigger.
 */
using UnityEngine;

public class PlayPref8 : MonoBehaviour {

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			PlayerPrefs.SetInt ("Level9", 1);
			print (PlayerPrefs.GetInt ("Level9"));
		}
	}
}
