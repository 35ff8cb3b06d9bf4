using UnityEngine;

public class invokedots : MonoBehaviour {

    public GameObject d1;
    public GameObject d2;
    public GameObject d3;

	// Use this for initialization
	void Start () {
        // Dots step every 3.5 s: d1 at 0, d2 at 3.5, d3 at 7. d3 then stays on.
        d1.SetActive(true);
        // Invoke looks the method up by name, so renaming m1 or m2 silently stops the cycle.
        Invoke("m1", 3.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void m1()
    {
        d1.SetActive(false);
        d2.SetActive(true);
        Invoke("m2", 3.5f);
    }

    void m2()
    {
        d2.SetActive(false);
        d3.SetActive(true);
    }
}
