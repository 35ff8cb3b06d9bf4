/*
 * When a Player-tagged collider enters, sets the Level4 preference to 1 and logs it.
 */
using UnityEngine;

public class playpref3 : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Level4", 1);
            print(PlayerPrefs.GetInt("Level4"));
        }
    }
}
