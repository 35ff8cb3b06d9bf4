/*
 * When a Player-tagged collider enters, sets the Level7 preference to 1 and logs it.
 */
using UnityEngine;

public class playpref6 : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Level7", 1);
            print(PlayerPrefs.GetInt("Level7"));
        }
    }
}
