/*
 * Counts down 650 seconds of scaled time and shows the remainder in a GUIText. When time runs out,
 * it shows one ad and a dialog: Yes reloads the scene with "Restart" set to 1, and No loads the
 * "Loading" scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class R10 : MonoBehaviour {
	public static bool OnlyOnce = true;
	private float differences;
	float timeRemaining = 650;
	public bool showgui;
	public AudioClip Click;
	public GameObject sound;
	public Rect BackGroundR;
	public GUIStyle BackGround;
	public Rect Yes;
	public GUIStyle YesS;
	public Rect No;
	public GUIStyle NoS;
	
	float native_width = 1280f;
	float native_height = 800f;
	
	// Use this for initialization
	void Start () {
		OnlyOnce = true;
		Heyzap.HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.fetch ();
		Heyzap.HZInterstitialAd.fetch ();
		// Font size scales with screen width; for example, a 1000-pixel-wide screen gives
		// differences 2 and a font size of 40.
		differences = Screen.width / 5.0f / 100.0f;
		GetComponent<GUIText>().fontSize = (int) (20 * differences);
	}
	
	// Update is called once per frame
	void Update () {
		// Uses scaled time, so the countdown stops while Time.timeScale is 0.
		timeRemaining -= Time.deltaTime; 
	}
	
	
	
	void OnGUI()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		if (timeRemaining > 0)
		{
			if (Application.loadedLevelName != "Loading") {
				// The cast truncates, so 12.7 seconds left shows "Time Left:12". The label is not
				// updated in the "Loading" scene.
				GetComponent<GUIText>().text = "Time Left:" + (int) timeRemaining;
			}
		}  
		else
		{
			// Nothing in this class sets showgui back to false, so the dialog stays up until a
			// button loads a scene.
			showgui = true;
		}
		
		if (showgui) {
			
			// OnlyOnce is cleared only when an ad actually shows, so while neither network has one
			// ready, the check repeats on every GUI call.
			if (OnlyOnce) {	
				if (Heyzap.HZInterstitialAd.isAvailable ()) {	
					Heyzap.HZInterstitialAd.show ();
					OnlyOnce = false;
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();	
					OnlyOnce = false;
				}
			}		
			
			GUI.Box (BackGroundR, string.Empty, BackGround);
			AudioListener.volume = 0;
			sound.SetActive (false);
			
			if (GUI.Button (Yes, string.Empty, YesS)) {
				sound.SetActive (true);
				AudioSource.PlayClipAtPoint (Click, transform.position);
				PlayerPrefs.SetInt ("Restart", 1);
				PlayerPrefs.SetInt ("Restart", 1);
				Application.LoadLevel (Application.loadedLevelName);
				enabled = false;
				Time.timeScale = 1;
				AudioListener.volume = 1;
			}
			if (GUI.Button (No, string.Empty, NoS)) {    
				
				sound.SetActive (true);
				AudioSource.PlayClipAtPoint (Click, transform.position);
				Application.LoadLevel ("Loading");
				enabled = false;
				AudioListener.volume = 1;
			}
		}
	}
}
