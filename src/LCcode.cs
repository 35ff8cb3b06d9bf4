/*
 * Plays a timed level-complete sequence when a Player-tagged collider enters this trigger. Invoke
 * chains the steps by name. m1 to m5 reveal t1 to t5, three seconds apart and six before m6. m6
 * hides them along with RccCanvas, pause and control and shows LCPannel. s1 to s3 then reveal s11,
 * s21 and s31, and s4 shows Next and tries one ad. Start resets the static OnlyOnce flag and
 * starts the ad SDKs.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;

public class LCcode : MonoBehaviour
{
    /// <summary>
    /// Static and shared by all instances; Start sets it to true and s4 clears it only once an ad
    /// actually shows.
    /// </summary>
    public static bool OnlyOnce;
    public GameObject aeroplane;
    public GameObject DummyFalcon;
    public GameObject LC;
    public GameObject t1;
    public GameObject t2;
    public GameObject t3;
    public GameObject t4;
    public GameObject t5;
    public GameObject s11;
    public GameObject s21;
    public GameObject s31;
    public GameObject Next;
    public GameObject LevelCompletedCanvas;
    public GameObject canvas;
    public GameObject LCPannel;
    public GameObject aero1;
    public GameObject RccCanvas;
    public GameObject pause;
    public GameObject control;

    private void Start()
    {
        LCcode.OnlyOnce = true;
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZVideoAd.fetch();
        HZInterstitialAd.fetch();
    }

    private void Update()
    {
    }

    private void aero()
    {
        this.aero1.SetActive(false);
    }

    /// <summary>
    /// Timeline from a hit at 0 s: m1 at 4, m2 at 7, m3 at 10, m4 at 13, m5 at 16, m6 at 22, s1 at
    /// 23, s2 at 24, s3 at 25 and s4 at 27.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Swaps aeroplane for DummyFalcon. Every later step deactivates aeroplane again, so it
            // stays hidden for the whole sequence.
            this.aeroplane.SetActive(false);
            this.DummyFalcon.SetActive(true);
            this.LC.SetActive(false);
            base.Invoke("m1", 4f);
            base.Invoke("aero", 0f);
        }
    }

    private void m1()
    {
        this.aeroplane.SetActive(false);
        this.t1.SetActive(true);
        base.Invoke("m2", 3f);
    }

    private void m2()
    {
        this.aeroplane.SetActive(false);
        this.t2.SetActive(true);
        base.Invoke("m3", 3f);
    }

    private void m3()
    {
        this.aeroplane.SetActive(false);
        this.t3.SetActive(true);
        base.Invoke("m4", 3f);
    }

    private void m4()
    {
        this.aeroplane.SetActive(false);
        this.t4.SetActive(true);
        base.Invoke("m5", 3f);
    }

    private void m5()
    {
        this.aeroplane.SetActive(false);
        this.t5.SetActive(true);
        base.Invoke("m6", 6f);
    }

    private void m6()
    {
        this.t1.SetActive(false);
        this.t2.SetActive(false);
        this.t3.SetActive(false);
        this.t4.SetActive(false);
        this.t5.SetActive(false);
        this.RccCanvas.SetActive(false);
        this.pause.SetActive(false);
        this.control.SetActive(false);
        this.LCPannel.SetActive(true);
        // Invoke runs s1 a second later, so hiding aeroplane after scheduling it changes nothing.
        base.Invoke("s1", 1f);
        this.aeroplane.SetActive(false);
    }

    private void s1()
    {
        this.aeroplane.SetActive(false);
        this.s11.SetActive(true);
        base.Invoke("s2", 1f);
    }

    private void s2()
    {
        this.aeroplane.SetActive(false);
        this.s21.SetActive(true);
        base.Invoke("s3", 1f);
    }

    private void s3()
    {
        this.aeroplane.SetActive(false);
        this.s31.SetActive(true);
        base.Invoke("s4", 2f);
    }

    private void s4()
    {
        this.aeroplane.SetActive(false);
        this.Next.SetActive(true);
        // Tries Unity Ads first, then rewarded video, then interstitial. If none is ready, nothing
        // in s4 schedules a retry.
        if (LCcode.OnlyOnce)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                LCcode.OnlyOnce = false;
            }
            else if (HZVideoAd.isAvailable())
            {
                HZVideoAd.show();
                LCcode.OnlyOnce = false;
            }
            else if (HZInterstitialAd.isAvailable())
            {
                HZInterstitialAd.show();
                LCcode.OnlyOnce = false;
            }
        }
    }

    /// <summary>
    /// Only swaps the two canvases; it does not touch the timed sequence or the ad flag.
    /// </summary>
    public void nextButton()
    {
        this.LevelCompletedCanvas.SetActive(true);
        this.canvas.SetActive(false);
    }
}
