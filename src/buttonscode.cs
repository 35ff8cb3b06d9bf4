using UnityEngine;

public class buttonscode : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Public so a UI Button OnClick can call it. It opens the store page in the device's URL
    /// handler.
    /// </summary>
    public void jet()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jet.air.strike.war.apps");
    }

    public void mission()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.space.free.run.apps");
    }
}
