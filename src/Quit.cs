/*
 * Shows a quit confirmation dialog after Escape is pressed. Yes quits the application; No hides
 * the dialog and reloads the current scene.
 */
using UnityEngine;

public class Quit : MonoBehaviour {
	public Rect BackGroundR;
	public GUIStyle BackGround;
	public Rect Yes;
	public GUIStyle YesS;
	public Rect No;
	public GUIStyle NoS;
	bool ShowGui;
	float native_width = 1280f;
	float native_height = 800f;
	bool OnlyOnce = true;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnGUI() {
		// GetKeyDown stays true for the whole frame, so checking it in OnGUI, which can run
		// several times per frame, still works. ShowGui then stays true until a button is pressed.
		if (Input.GetKeyDown (KeyCode.Escape)) {	
			ShowGui = true;
		}

		if (ShowGui) {
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
			GUI.Box(BackGroundR,  string.Empty,BackGround);
			if (GUI.Button (Yes, string.Empty, YesS)) {
				ShowGui = false;
					Application.Quit ();
			}
			if (GUI.Button (No, string.Empty, NoS)) {   
				ShowGui = false;
				Application.LoadLevel (Application.loadedLevelName);
			}
		} 
	}
}
