using UnityEngine;

public class ActiveDoor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The door opens five seconds after start; needs an Animator on this object.
		Invoke("DoorOpen" ,  5);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void DoorOpen()
	{
		GetComponent<Animator>().Play("DoorOpenANimation");

	}
}
