/*
 * Runs a timed show-and-hide sequence. t1 appears at start, t2 to t5 join 24 seconds later, and 10
 * seconds after that t6 appears while t1 to t5, f7 and f8 are hidden.
 */
using UnityEngine;

public class MenActiveDeactive : MonoBehaviour {
	public GameObject t1, t2,t3,t4,t5,t6,f7,f8;
	// Use this for initialization
	void Start () {
		t1.SetActive(true);
		Invoke ("m1", 24f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void m1 (){
		t2.SetActive (true);
		t3.SetActive (true);
		t4.SetActive (true);
		t5.SetActive (true);
		Invoke ("m5", 10f);
	}
	void m5 (){
		t6.SetActive (true);
		t1.SetActive(false);
		t2.SetActive (false);
		t3.SetActive (false);
		t4.SetActive (false);
		t5.SetActive (false);
		t5.SetActive (false);
		f7.SetActive (false);
		f8.SetActive (false);
	}
}
