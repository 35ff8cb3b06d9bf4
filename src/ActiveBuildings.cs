using UnityEngine;

/// <summary>
/// Only a collider tagged Player swaps the objects: a1 shown, false1 hidden.
/// </summary>
public class ActiveBuildings : MonoBehaviour {
	
	public GameObject a1;
	public GameObject false1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player"){
			a1.SetActive (true);
			false1.SetActive(false);
			
		}
	}
}
