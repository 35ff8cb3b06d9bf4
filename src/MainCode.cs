/*
 * Button handlers for a menu. play resets "Restart" to 0 and loads the "Levels" scene, More and
 * Rateus open store pages, and quit exits; each plays the Click clip at this object's position.
 */
using UnityEngine;

public class MainCode : MonoBehaviour {
public AudioClip Click;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void play (){
		PlayerPrefs.SetInt ("Restart", 0);
		Application.LoadLevel ("Levels");
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}
	public void More (){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleGames&hl=en");
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}
	public void Rateus (){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.plane.drive");
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}
	
	public void quit (){
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.Quit ();
	}
}
