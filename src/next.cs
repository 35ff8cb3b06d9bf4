/*
 * Draws one button each GUI pass, with Rect B in 1280x800 units scaled to the screen. Clicking it
 * shows the level-completed canvas and hides the Next object.
 */
using UnityEngine;

public class next : MonoBehaviour {

    float native_width = 1280;
    float native_height = 800;

    public GameObject LevelCompletedCanvas;
    public GameObject Next;

    public Rect B;
    public GUIStyle BS;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    void OnGUI()
    {
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));



        if (GUI.Button(B,string.Empty,BS))
        {
            LevelCompletedCanvas.SetActive(true);
            Next.SetActive(false);
        }
    }
}
