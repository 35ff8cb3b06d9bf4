/*
 * Draws a pause panel on every GUI call while enabled. It hides the Pause, Setting and sound
 * objects and mutes audio, and offers resume, restart, a return to the "Loading" scene and two
 * store links. Start re-arms the ad flag and initializes the ad SDK, so one ad can show per scene
 * load.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PauseGame : MonoBehaviour {
	/// <summary>
	/// The flag is static, so every instance shares it and it survives scene loads; Start sets it
	/// back to true.
	/// </summary>
	public static bool OnlyOnce = false;
	public GameObject sound, Player, Pannel;
	public Rect BackGroundR;
	public GUIStyle BackGround;
	public Rect resumer;
	public GUIStyle resume;
	public Rect restart;
	public GUIStyle restartS;
	public Rect Loading;
	public GUIStyle LoadingS;
	public GameObject Pause, Setting;
	public AudioClip Click;
	public Rect Add1;
	public GUIStyle Add1s;
	public Rect Add2;
	public GUIStyle Add2s;
	float native_width = 1280f;
	float native_height = 800f;
	// Use this for initialization
	void Start () {
		OnlyOnce = true;
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	}
	void OnGUI() {
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		// The ad shows on the first GUI call where one is ready; until then the check repeats on
		// each call.
		if (OnlyOnce && Advertisement.IsReady ()) {
			Advertisement.Show ();	
			OnlyOnce = false;
		}
			
		// These run on every OnGUI call, so hiding and muting are reapplied each time. The resume
		// button's unmute lasts only once this component stops receiving OnGUI calls.
		Pause.SetActive (false);
		Setting.SetActive (false);
		sound.SetActive (false);
		AudioListener.volume = 0;
		print ("Game");
		GUI.Box(BackGroundR,  string.Empty,BackGround);
		AudioListener.volume = 0;
		if (GUI.Button (Add1, string.Empty, Add1s)) {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jeep.drive");
		}
		if (GUI.Button (Add2, string.Empty, Add2s)) {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.icecream.truck");
		}
		if (GUI.Button (resumer, string.Empty, resume)) {
			sound.SetActive (true);
			AudioSource.PlayClipAtPoint(Click, transform.position);
			Setting.SetActive (true);    
			Pannel.SetActive (false);
			Pause.SetActive (true);
			AudioListener.volume = 1;
			Time.timeScale = 1; 
			print ("GoToGame");	
		}
		if (GUI.Button (restart, string.Empty, restartS)) {
			sound.SetActive (true);
			AudioSource.PlayClipAtPoint(Click, transform.position);
			Pause.SetActive (true);
			Setting.SetActive (true);
			Time.timeScale = 1;
			AudioListener.volume = 1;
			PlayerPrefs.SetInt ("Restart", 1);
			Application.LoadLevel (Application.loadedLevelName);
			// Disabling the component stops its OnGUI from running again before the reload
			// completes.
			enabled = false;
			
		}
		if (GUI.Button (Loading, string.Empty, LoadingS)) {
			sound.SetActive (true);
			AudioSource.PlayClipAtPoint(Click, transform.position);
			Application.LoadLevel ("Loading");
			enabled = false;
			AudioListener.volume = 1;
			
		}	
	}
}
