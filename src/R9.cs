/*
 * Runs a 600-second countdown on the attached GUIText and, when it expires, shows a retry panel
 * scaled from 1280x800 to the screen. Update lowers the timer, and OnGUI checks it each GUI pass.
 * Once expired, OnGUI tries a Heyzap interstitial, then Unity Ads, guarded by the static OnlyOnce
 * flag, and mutes audio. Yes stores Restart in PlayerPrefs and reloads this scene, while No loads
 * the scene named Loading.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;

public class R9 : MonoBehaviour
{

    float differences;
    public bool showgui = false;
    public AudioClip Click;
    public GameObject sound;
    public static bool OnlyOnce = true;
    public Rect BackGroundR;
    public GUIStyle BackGround;
    public Rect Yes;
    public GUIStyle YesS;
    public Rect No;
    public GUIStyle NoS;

    /// <summary>
    /// Counted in scaled time, so the countdown pauses while Time.timeScale is 0.
    /// </summary>
    float timeRemaining = 600.0f;

    float native_width = 1280f;
    float native_height = 800f;
    // Use this for initialization
    void Start()
    {
        OnlyOnce = true;

        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZVideoAd.fetch();
        HZInterstitialAd.fetch();

        differences = Screen.width / 5f / 100f;

        GetComponent<GUIText>().fontSize = (int)(20 * differences);
    }

    // Update is called once per frame
    void Update()
    {
        timeRemaining = timeRemaining - Time.deltaTime;
    }

    void OnGUI()
    {
        // These are ratios against 1280x800; an 800-pixel-high screen gives ry = 1.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
        if (timeRemaining > 0)
        {   if (Application.loadedLevelName != "Loading")
            {
                GetComponent<GUIText>().text = "Time Left:" + (int)timeRemaining;
            }

        }
        else
        {
            // Once set, showgui stays true here, so the ad check, muting and buttons run on every
            // later frame.
            showgui = true;
        }




        if (showgui == true)
        {
            if( OnlyOnce == true)
            {
                if( HZInterstitialAd.isAvailable() == true )
                {
                    HZInterstitialAd.show();
                    OnlyOnce = false;
                }else
                {
                    if( Advertisement.IsReady() == true)
                    {
                        Advertisement.Show();
                        OnlyOnce = false;
                    }
                }
            }

            

            GUI.Box(BackGroundR, string.Empty, BackGround);




            AudioListener.volume = 0;

            sound.SetActive(false);

            if (GUI.Button(Yes, string.Empty, YesS))
            {

                sound.SetActive(true);
                AudioSource.PlayClipAtPoint(Click, transform.position);
                PlayerPrefs.SetInt("Restart", 1);
                PlayerPrefs.SetInt("Restart", 1);
                // Reloads the current scene by name after Restart = 1 is stored in PlayerPrefs.
                Application.LoadLevel(Application.loadedLevelName);
                enabled = false;
                Time.timeScale = 1;
                AudioListener.volume = 1;

            }
            if (GUI.Button(No, string.Empty, NoS))
            {
                sound.SetActive(true);
                AudioSource.PlayClipAtPoint(Click, transform.position);
                Application.LoadLevel("Loading");
                enabled = false;
                // Volume is restored here because every panel frame sets it to 0.
                AudioListener.volume = 1;
            }
        }

    }
}
