/*
 * Trigger zone that logs a line for any collider entering it; only a Player-tagged collider turns
 * on the three T objects and turns off the two f objects.
 */
using UnityEngine;

public class Stop : MonoBehaviour {

    public GameObject T1;
    public GameObject T2;
    public GameObject T3;

    public GameObject f1;
    public GameObject f2;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
     

        print("ok");
      if (col.gameObject.tag == "Player")
        {
            T1.SetActive(true);
            T2.SetActive(true);
            T3.SetActive(true);

            f1.SetActive(false);
            f2.SetActive(false);
        }
           
    }
  

}
