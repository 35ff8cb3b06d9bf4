/*
 * Runs a level-complete menu with Next, Main Menu and Restart buttons, drawn with the
 * immediate-mode GUI. Start resets the static OnlyOnce flag and initializes Unity Ads. Each OnGUI
 * pass hides the sound object, forces time scale to 1, mutes audio, draws the background and shows
 * one Unity ad once it is ready. Next loads Levels, Main Menu loads Loading, and Restart saves
 * Restart = 1 and reloads the current scene. Each button re-activates sound and plays the click.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

public class LevelComplete : MonoBehaviour
{
    public GameObject sound;
    public AudioClip Click;
    public GameObject Player;
    public Rect BackGroundR;
    public GUIStyle BackGround;
    public Rect MainMenu;
    public GUIStyle MainMenuS;
    public Rect Next;
    public GUIStyle NextS;
    public Rect Restart;
    public GUIStyle RestartS;
    public static bool Pause;
    public static bool OnlyOnce;
    public static bool showPause = false;
    private float native_width;
    private float native_height;
    public LevelComplete()
    {
        this.native_width = 1280f;
        this.native_height = 800f;
    }

    private void Start()
    {
        LevelComplete.OnlyOnce = true;
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    private void Update()
    {
    }

    private void OnGUI()
    {
        // Uses the same 1280x800-to-screen scaling as the other menus.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / this.native_width, Screen.height / this.native_height, 1f));
        this.sound.SetActive(false);
        Time.timeScale = 1f;
        GUI.Box(this.BackGroundR, string.Empty, this.BackGround);
        // Checked on every pass; the flag stays set until Unity Ads is ready, so the ad may appear
        // some frames after the menu.
        if (LevelComplete.OnlyOnce && Advertisement.IsReady())
        {
            Advertisement.Show();
            LevelComplete.OnlyOnce = false;
        }
        // Muted on every pass; none of these buttons sets the volume back.
        AudioListener.volume = 0f;
        if (GUI.Button(this.Next, string.Empty, this.NextS))
        {
            Application.LoadLevel("Levels");
            this.sound.SetActive(true);
            AudioSource.PlayClipAtPoint(this.Click, base.transform.position);
            MonoBehaviour.print("SDF");
        }
        if (GUI.Button(this.MainMenu, string.Empty, this.MainMenuS))
        {
            this.sound.SetActive(true);
            AudioSource.PlayClipAtPoint(this.Click, base.transform.position);
            MonoBehaviour.print("INS");
            Time.timeScale = 1f;
            Application.LoadLevel("Loading");
        }
        if (GUI.Button(this.Restart, string.Empty, this.RestartS))
        {
            this.sound.SetActive(true);
            PlayerPrefs.SetInt("Restart", 1);
            AudioSource.PlayClipAtPoint(this.Click, base.transform.position);
            Application.LoadLevel(Application.loadedLevelName);
        }
    }
}
