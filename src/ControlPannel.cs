/*
 * Draws a full-screen, resolution-scaled menu with three image buttons, each choosing a steering
 * mode for the player's car controller. While the menu is drawn, every OnGUI call hides the pause
 * and control objects, mutes audio and turns off wheel steering, so the game stays silent until a
 * button is pressed. Any button restores normal time and volume, plays the click, re-shows Control
 * and pausefalse and hides controlPannel.
 */
using UnityEngine;

public class ControlPannel : MonoBehaviour {

	public AudioClip Click;


	public GameObject sound;
	public GameObject MainPlayer;
	public GameObject pausefalse;
	
	/// <summary>
	/// Reference resolution that the Rect fields are laid out in.
	/// </summary>
	float native_width = 1280;
	float native_height = 800;
	public Rect BackGroundR;
	public GUIStyle BackGround;
	public GameObject Control;
	
	public GameObject controlPannel;
	public Rect c1;
	public GUIStyle c1s;

	public Rect c2;
	public GUIStyle c2S;
	
	public Rect c3;
	public GUIStyle c3S;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		pausefalse.SetActive (false);
		Control.SetActive(false);
		// Scale factors map that layout to the real screen: on 1920x1200, rx = ry = 1.5.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		AudioListener.volume = 0.0f;
		sound.SetActive (false);

		GUI.Box (BackGroundR,"",BackGround);

		MainPlayer.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		// c1 selects wheel steering, c2 neither wheel nor accelerometer, c3 accelerometer
		// steering.
		if(GUI.Button(c1,"",c1s))
		{
			Time.timeScale = 1;
			AudioSource.PlayClipAtPoint(Click, transform.position);
			Control.SetActive(true);
			pausefalse.SetActive (true);
			controlPannel.SetActive (false);
			
			sound.SetActive (true);
			AudioListener.volume = 1;

			MainPlayer.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
			MainPlayer.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;

			print ("GoToGame");
		}
		
		if(GUI.Button(c2,"",c2S))
		{
			Time.timeScale = 1;
			Control.SetActive(true);
			sound.SetActive (true);
			pausefalse.SetActive (true);
			controlPannel.SetActive (false);
			AudioSource.PlayClipAtPoint(Click, transform.position);
			AudioListener.volume = 1;
			print ("sdfsdf");

			MainPlayer.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
			MainPlayer.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
		}
		
		if(GUI.Button(c3,"",c3S))
		{
			Time.timeScale = 1;
			sound.SetActive (true);
			Control.SetActive(true);

			AudioListener.volume = 1;
			AudioSource.PlayClipAtPoint(Click, transform.position);
			pausefalse.SetActive (true);
			controlPannel.SetActive (false);

			MainPlayer.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
			MainPlayer.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = true;
		}




	}
}
