using UnityEngine;

public class playpref2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        // Each Player entry unlocks Level3, one above this script's number.
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Level3", 1);
            print(PlayerPrefs.GetInt("Level3"));
        }
    }
}
