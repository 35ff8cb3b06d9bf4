/*
 * Runs a game-over prompt drawn with the immediate-mode GUI. Start resets the shared OnlyOnce flag
 * and fetches ads. Each OnGUI pass tries once to show an ad, hides the Pause, control and sound
 * objects, mutes audio and draws a Yes/No choice. Yes restores those objects, saves Restart = 1
 * and reloads the current scene at time scale 1; No restores them and loads the Loading scene.
 * Both buttons disable the component, so the hiding and muting stop.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

public class GameOverCode : MonoBehaviour
{
    public AudioClip Click;
    public GameObject Pause;
    public GameObject control;
    public GameObject sound;
    public Rect BackGroundR;
    public GUIStyle BackGround;
    public Rect Yes;
    public GUIStyle YesS;
    public Rect No;
    public GUIStyle NoS;
    public static bool OnlyOnce = true;
    private float native_width;
    private float native_height;
    public GameOverCode()
    {
        this.native_width = 1280f;
        this.native_height = 800f;
    }

    private void Start()
    {
        GameOverCode.OnlyOnce = true;
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZVideoAd.fetch();
        HZInterstitialAd.fetch();
    }

    private void Update()
    {
    }

    private void OnGUI()
    {
        // Maps the 1280x800 layout to the real screen; on a 640x400 screen every rect is drawn at
        // half size.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / this.native_width, Screen.height / this.native_height, 1f));
        // Tries an interstitial before Unity Ads. The flag stays true, and the check repeats each
        // pass, until one of them shows.
        if (GameOverCode.OnlyOnce)
        {
            if (HZInterstitialAd.isAvailable())
            {
                HZInterstitialAd.show();
                GameOverCode.OnlyOnce = false;
            }
            else if (Advertisement.IsReady())
            {
                Advertisement.Show();
                GameOverCode.OnlyOnce = false;
            }
        }
        this.Pause.SetActive(false);
        this.control.SetActive(false);
        this.sound.SetActive(false);
        GUI.Box(this.BackGroundR, string.Empty, this.BackGround);
        AudioListener.volume = 0f;
        if (GUI.Button(this.Yes, string.Empty, this.YesS))
        {
            this.Pause.SetActive(true);
            this.control.SetActive(true);
            this.sound.SetActive(true);
            PlayerPrefs.SetInt("Restart", 1);
            AudioSource.PlayClipAtPoint(this.Click, base.transform.position);
            AudioListener.volume = 1f;
            Application.LoadLevel(Application.loadedLevelName);
            base.enabled = false;
            Time.timeScale = 1f;
        }
        if (GUI.Button(this.No, string.Empty, this.NoS))
        {
            this.Pause.SetActive(true);
            AudioSource.PlayClipAtPoint(this.Click, base.transform.position);
            this.control.SetActive(true);
            this.sound.SetActive(true);
            Application.LoadLevel("Loading");
            base.enabled = false;
            AudioListener.volume = 1f;
        }
    }
}
