/*
 * Counts down a 200-second level timer, shows it in this object's GUIText, and opens an end panel
 * once time runs out. Update only lowers the timer. OnGUI does the rest each GUI pass: it scales
 * the layout, updates the label, and, once showgui is set, shows at most one interstitial ad. It
 * then mutes audio and draws Yes and No buttons. Yes reloads the current scene with the Restart
 * preference set; No loads the Loading scene.
 */
using UnityEngine;
using Heyzap;

using UnityEngine.Advertisements;

public class RemainingTime : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it. Start resets it so each scene load allows one ad. It
    /// goes false only after an ad is shown, so if neither network is ready the check repeats on
    /// every OnGUI call.
    /// </summary>
    public static bool OnlyOnce = true;
    /// <summary>
    /// Seconds left. Time.deltaTime follows Time.timeScale, so the countdown pauses while timeScale
    /// is 0.
    /// </summary>
    private float timeRemaining = 200;
    private float native_width = 1280;
    private float native_height = 800;
    private float differences;

    public bool showgui;

    public AudioClip Click;
    public GameObject sound;

    //for gui
    public Rect BackGroundR;
    public GUIStyle BackGround;

    public Rect Yes;
    public GUIStyle YesS;

    public Rect No;
    public GUIStyle NoS;




    // Use this for initialization
    void Start()
    {
        OnlyOnce = true;

        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZVideoAd.fetch();
 
        HZInterstitialAd.fetch();



        // Screen width divided by 500; for example, a 1280-wide screen gives 2.56, so the font
        // size becomes (int)(20 * 2.56) = 51.
        differences = Screen.width / 5f / 100f;

        GetComponent<GUIText>().fontSize = (int)(20 * differences);
    }

    // Update is called once per frame
    void Update()
    {
        timeRemaining -= Time.deltaTime;

    }

    void OnGUI()
    {
        // GUI Rects are laid out in 1280x800 units; for example, a 1920x1200 screen gives rx = ry
        // = 1.5.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));



        if (timeRemaining > 0)
        {
            if (Application.loadedLevelName != "Loading")
            {
                GetComponent<GUIText>().text = "Time Left:" + (int)timeRemaining;
            }
        }
        else
        {
            // Nothing here clears showgui, so the panel stays until a button loads a scene and
            // disables this component.
            showgui = true;

        }

        if (showgui)
        {
            if (OnlyOnce)
            {
                if (Heyzap.HZInterstitialAd.isAvailable())
                {
                    Heyzap.HZInterstitialAd.show();
                    OnlyOnce = false;
                }

                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();

                    OnlyOnce = false;
                }

            }

            sound.SetActive(false);
            GUI.Box(BackGroundR , string.Empty, BackGround);

            // Muted on every pass while the panel shows; both buttons set the volume back to 1.
            AudioListener.volume = 0;

            if (GUI.Button(Yes, string.Empty, YesS))
            {
                sound.SetActive(true);
                AudioSource.PlayClipAtPoint(Click, transform.position);
                PlayerPrefs.SetInt("Restart", 1);
                PlayerPrefs.SetInt("Restart", 1);
                Application.LoadLevel(Application.loadedLevelName);
                enabled = false;
                // Restores normal time speed for the reloaded scene.
                Time.timeScale = 1f;

                AudioListener.volume = 1f;
            }

            if (GUI.Button(No, string.Empty, NoS))
            {
                sound.SetActive(true);
                AudioSource.PlayClipAtPoint(Click, transform.position);
                Application.LoadLevel("Loading");
                enabled = false;

                AudioListener.volume = 1f;
            }
        }
    }

}
