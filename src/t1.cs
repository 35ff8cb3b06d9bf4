/*
 * On Start, switches on the two t objects and switches off all nineteen f objects. Of these
 * twenty-one references, the scene then begins with only t11 and t12 active.
 */
using UnityEngine;

public class t1 : MonoBehaviour {

    public GameObject t11;
    public GameObject t12;

    /// <summary>
    /// Each of the nineteen must be assigned in the Inspector. An unassigned one throws on its
    /// SetActive call in Start, and none of the calls after it run.
    /// </summary>
    public GameObject f1;
    public GameObject f2;
    public GameObject f3;
    public GameObject f4;
    public GameObject f5;
    public GameObject f6;
    public GameObject f7;
    public GameObject f8;
    public GameObject f9;
    public GameObject f10;
    public GameObject f11;
    public GameObject f12;
    public GameObject f13;
    public GameObject f14;
    public GameObject f15;
    public GameObject f16;
    public GameObject f17;
    public GameObject f18;
    public GameObject f19;

	// Use this for initialization
	void Start () {

        t11.SetActive(true);
        t12.SetActive(true);

        f1.SetActive(false);
        f2.SetActive(false);
        f3.SetActive(false);
        f4.SetActive(false);
        f5.SetActive(false);
        f6.SetActive(false);
        f7.SetActive(false);
        f8.SetActive(false);
        f9.SetActive(false);
        f10.SetActive(false);
        f11.SetActive(false);
        f12.SetActive(false);
        f13.SetActive(false);
        f14.SetActive(false);
        f15.SetActive(false);
        f16.SetActive(false);
        f17.SetActive(false);
        f18.SetActive(false);
        f19.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
