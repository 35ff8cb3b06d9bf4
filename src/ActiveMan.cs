/*
 * When any collider enters this object's trigger, logs Ok, deactivates F and activates T.
 */
using UnityEngine;

public class ActiveMan : MonoBehaviour {

	public GameObject F; 
	public GameObject T;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Finish")
		{

		}
		print("Ok");
		F.SetActive (false);
		T.SetActive (true);

	}
}
