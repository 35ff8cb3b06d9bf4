/*
 * Counts down a level time limit on a GUIText and, when it reaches zero, mutes audio, shows one ad
 * and draws a two-button panel. Update only lowers timeRemaining, and OnGUI reads it and sets
 * showgui. Yes sets "Restart" in PlayerPrefs and reloads this level, No loads "Loading", and both
 * turn the audio back on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;

public class R12 : MonoBehaviour
{
    
    private float differences;
    public bool showgui;
    public AudioClip Click;
    public GameObject sound;
    public Rect BackGroundR;
    public GUIStyle BackGround;
    public Rect Yes;
    public GUIStyle YesS;
    public Rect No;
    public GUIStyle NoS;


    /// <summary>
    /// Seconds of scaled game time, so 750 is 12 min 30 s, and a Time.timeScale of 0 freezes the
    /// countdown.
    /// </summary>
    float timeRemaining = 750f;
    float native_width = 1280;
    float native_height = 800;
     /// <summary>
     /// Shared by all R12 instances; Start resets it, so each loaded level can show one ad again.
     /// </summary>
     public static bool OnlyOnce = true;
    void Start()
    {
        OnlyOnce = true;
        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

        Heyzap.HZVideoAd.fetch();
        Heyzap.HZInterstitialAd.fetch();
        // Screen width over 500; a 1280-pixel-wide screen gives 2.56, so the font size is 51.
        differences = ((float)Screen.width) / 5 / 100;
        GetComponent<GUIText>().fontSize = (int)(20 * differences);
    }

    // Update is called once per frame
    void Update()
    {

        timeRemaining -= Time.deltaTime;
    }
     void OnGUI()
    {
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
        if(timeRemaining >0)
        {
            if (Application.loadedLevelName != "Loading") { 
           // The int cast truncates, so 749.3 reads "Time Left:749".
           GetComponent<GUIText>().text = "Time Left:" + (int)timeRemaining;
            }
        }
        else
        {
             showgui = true;
        }
         if(showgui== true)
        {
            // If neither network has an ad ready, OnlyOnce stays true and this retries on every
            // OnGUI call.
            if (OnlyOnce == true)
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
            GUI.Box(BackGroundR, string.Empty, BackGround);
            AudioListener.volume = 0;
            if (GUI.Button(Yes, string.Empty, YesS))
            {

                sound.SetActive(true);


                AudioSource.PlayClipAtPoint(Click, transform.position);
                PlayerPrefs.SetInt("Restart", 1);
                PlayerPrefs.SetInt("Restart", 1);
                Application.LoadLevel(Application.loadedLevelName);
                // Disabling stops this component's Update and OnGUI, so the panel is not drawn
                // again.
                enabled = false;
                Time.timeScale = 1;
                AudioListener.volume = 1;


            }
            if (GUI.Button(No, string.Empty, NoS))
            {
                AudioSource.PlayClipAtPoint(Click, transform.position);
                Application.LoadLevel("Loading");
                enabled = false;
                AudioListener.volume = 1;
                sound.SetActive(true);

            }
        }
    }
}
