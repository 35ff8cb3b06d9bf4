/*
 * Holds restart and main-menu actions. Restart saves Restart = 1, reloads the current scene and
 * resets time scale; Main loads the Loading scene.
 */
using UnityEngine;

public class GameOverCodeButtons : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void Restart()
	{
		PlayerPrefs.SetInt("Restart", 1);
		Application.LoadLevel(Application.loadedLevelName);
		Time.timeScale = 1f;
	}

	public void Main()
	{
		Application.LoadLevel("Loading");
	}
}
