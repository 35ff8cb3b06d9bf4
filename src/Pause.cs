/*
 * Draws one button on a 1280 by 800 layout scaled to the screen. Pressing it activates Pause1 and
 * plays the Click clip; it does not change the time scale itself.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	public GameObject Pause1;
	public Rect p;
	public GUIStyle ps;
	public AudioClip Click;
float native_width = 1280f;
float native_height = 800f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI() {
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		if (GUI.Button (p, string.Empty, ps)) {
			Pause1.SetActive(true);
			AudioSource.PlayClipAtPoint(Click, transform.position);
		}
	}
}
