/*
 * Draws an immediate-mode main menu on a 1280 by 800 layout scaled to the screen. Play clears
 * "Restart" and loads "Levels", two buttons open store pages, and Quit exits.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public Rect BackGroundR;
	public GUIStyle BackGround;
	public Rect Play;
	public GUIStyle PlayS;
	public Rect MoreGames;
	public GUIStyle MoreGamesS;
	public Rect RateUs,Quit;
	public GUIStyle RateUsS,QuitS;
	float native_width = 1280f;
	float native_height = 800f;

	void Start () {
		PlayerPrefs.SetInt ("Restart", 0);
	}
	
	void Update (){
		print (PlayerPrefs.GetInt ("Restart"));
	}
	
	void OnGUI() {
		AudioListener.volume  = 1f;
		
		// Rects are laid out for 1280x800 and stretched separately on each axis. For example, a
		// 1920x1080 screen gives rx 1.5 and ry 1.35, so aspect ratio is not kept.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		GUI.Box(BackGroundR,  string.Empty,BackGround);
		if (GUI.Button (Play, string.Empty, PlayS)) {
			AudioListener.volume = 1;
			PlayerPrefs.SetInt ("Restart", 0);
			Application.LoadLevel ("Levels");
		}
		if (GUI.Button (MoreGames, string.Empty, MoreGamesS)) {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleGames&hl=en");
		}
		if (GUI.Button (RateUs, string.Empty, RateUsS)) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.plane.drive");
		}
		if (GUI.Button (Quit, string.Empty, QuitS)) {
			Application.Quit();
		}
	}
}
