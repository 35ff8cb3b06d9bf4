/*
 * Holds a full-screen background for nine seconds at half volume, with time kept running. It asks
 * for an interstitial ad at eight seconds and starts an asynchronous load of the "Main" scene at
 * nine.
 */
using UnityEngine;

public class Loadings : MonoBehaviour {
	public Rect Background;
	public GUIStyle Backgrounds;
	float native_width = 1280f;
	float native_height = 800f;
	// Use this for initialization
	void Start () {
		Invoke ("ShowInterstitial", 8f);

		Time.timeScale = 1;
		Invoke("LoadLevel", 9f);
	}
	
	void Update () {
		Time.timeScale = 1;
	}
	
	void LoadLevel() {
		Time.timeScale = 1f;
		Application.LoadLevelAsync ("Main");
	}
	
	void ShowInterstitial (){
		AdsManager.Instance.ShowInterstitial ();
	}

	void OnGUI() {
		AudioListener.volume  = 0.5f;
		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		GUI.Box(Background,  string.Empty,Backgrounds);
	}
}
