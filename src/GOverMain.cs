/*
 * Runs a game-over prompt drawn with the immediate-mode GUI and scaled to the screen. Start starts
 * the ad SDKs and fetches ads. Each OnGUI pass tries once to show an ad, hides the fifteen sound
 * objects and the levels object, mutes the listener and draws a background with two buttons. Yes
 * restores those objects and the volume, saves Restart = 1 and reloads the current scene; No
 * restores them and loads the Loading scene. The static OnlyOnce flag is reset in Start and
 * cleared by the first ad that shows, so each Start allows at most one ad.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

public class GOverMain : MonoBehaviour
{
    public GameObject levels;
    public GameObject Sound1;
    public GameObject Sound2;
    public GameObject Sound3;
    public GameObject Sound4;
    public GameObject Sound5;
    public GameObject Sound6;
    public GameObject Sound7;
    public GameObject Sound8;
    public GameObject Sound9;
    public GameObject Sound10;
    public GameObject Sound11;
    public GameObject Sound12;
    public GameObject Sound13;
    public GameObject Sound14;
    public GameObject Sound15;
    public AudioClip Click;
    public Rect BackGroundR;
    public GUIStyle BackGround;
    public Rect Yes;
    public GUIStyle YesS;
    public Rect No;
    public GUIStyle NoS;
    /// <summary>
    /// Static, so all instances share it; Start sets it to true and the first ad that actually
    /// shows clears it.
    /// </summary>
    public static bool OnlyOnce = true;
    /// <summary>
    /// The design resolution the GUI rects are laid out in; the constructor sets 1280x800 and OnGUI
    /// scales from it to the real screen.
    /// </summary>
    private float native_width;
    private float native_height;
    public GOverMain()
    {
        this.native_width = 1280f;
        this.native_height = 800f;
    }

    private void Start()
    {
        GOverMain.OnlyOnce = true;
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZVideoAd.fetch();
        HZInterstitialAd.fetch();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    private void Update()
    {
    }

    private void OnGUI()
    {
        // Scales every GUI rect from the 1280x800 layout. On a 1920x1200 screen both factors are
        // 1.5, so a rect at x=100 is drawn at x=150. An int screen size divided by a float gives
        // float division.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / this.native_width, Screen.height / this.native_height, 1f));
        // Runs on each OnGUI pass until an ad shows. The order is rewarded video, then
        // interstitial, then Unity Ads; if none is ready, the next pass tries again.
        if (GOverMain.OnlyOnce)
        {
            if (HZVideoAd.isAvailable())
            {
                HZVideoAd.show();
                GOverMain.OnlyOnce = false;
            }
            else if (HZInterstitialAd.isAvailable())
            {
                HZInterstitialAd.show();
                GOverMain.OnlyOnce = false;
            }
            else if (Advertisement.IsReady())
            {
                Advertisement.Show();
                GOverMain.OnlyOnce = false;
            }
        }
        // Runs on every GUI pass while this component is enabled, so these objects stay hidden as
        // long as the prompt is up.
        this.Sound1.SetActive(false);
        this.Sound2.SetActive(false);
        this.Sound3.SetActive(false);
        this.Sound4.SetActive(false);
        this.Sound5.SetActive(false);
        this.Sound6.SetActive(false);
        this.Sound7.SetActive(false);
        this.Sound8.SetActive(false);
        this.Sound9.SetActive(false);
        this.Sound10.SetActive(false);
        this.Sound11.SetActive(false);
        this.Sound12.SetActive(false);
        this.Sound13.SetActive(false);
        this.Sound14.SetActive(false);
        this.Sound15.SetActive(false);
        this.levels.SetActive(false);
        GUI.Box(this.BackGroundR, string.Empty, this.BackGround);
        // Muted on every pass as well; only the two buttons set the volume back to 1.
        AudioListener.volume = 0f;
        // Yes shows everything hidden above again, saves a Restart value of 1 to PlayerPrefs and
        // reloads the current scene by name.
        if (GUI.Button(this.Yes, string.Empty, this.YesS))
        {
            this.Sound1.SetActive(true);
            this.Sound2.SetActive(true);
            this.Sound3.SetActive(true);
            this.Sound4.SetActive(true);
            this.Sound5.SetActive(true);
            this.Sound6.SetActive(true);
            this.Sound7.SetActive(true);
            this.Sound8.SetActive(true);
            this.Sound9.SetActive(true);
            this.Sound10.SetActive(true);
            this.Sound11.SetActive(true);
            this.Sound12.SetActive(true);
            this.Sound13.SetActive(true);
            this.Sound14.SetActive(true);
            this.Sound15.SetActive(true);
            this.levels.SetActive(true);
            PlayerPrefs.SetInt("Restart", 1);
            AudioSource.PlayClipAtPoint(this.Click, base.transform.position);
            AudioListener.volume = 1f;
            Application.LoadLevel(Application.loadedLevelName);
            // Disabling the component stops later OnGUI passes, so the hide-and-mute block no
            // longer runs.
            base.enabled = false;
            // Time scale is static and outlives a scene load, so it is set back to 1 here.
            Time.timeScale = 1f;
        }
        // No restores the same objects and the volume, then loads the Loading scene; this branch
        // leaves time scale as it is.
        if (GUI.Button(this.No, string.Empty, this.NoS))
        {
            this.Sound1.SetActive(true);
            this.Sound2.SetActive(true);
            this.Sound3.SetActive(true);
            this.Sound4.SetActive(true);
            this.Sound5.SetActive(true);
            this.Sound6.SetActive(true);
            this.Sound7.SetActive(true);
            this.Sound8.SetActive(true);
            this.Sound9.SetActive(true);
            this.Sound10.SetActive(true);
            this.Sound11.SetActive(true);
            this.Sound12.SetActive(true);
            this.Sound13.SetActive(true);
            this.Sound14.SetActive(true);
            this.Sound15.SetActive(true);
            AudioListener.volume = 1f;
            AudioSource.PlayClipAtPoint(this.Click, base.transform.position);
            this.levels.SetActive(true);
            Application.LoadLevel("Loading");
            base.enabled = false;
        }
    }
}
