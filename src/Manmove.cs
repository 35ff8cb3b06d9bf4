/*
 * Moves this object forward along its local z axis at one unit per second.
 */
using UnityEngine;

public class Manmove : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		transform.Translate (0f, 0f, 1f* Time.deltaTime);
	}
}
