/*
 * When a Player-tagged collider enters, sets the Level15 preference to 1 and logs it.
 */
using UnityEngine;

public class playpref14 : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Level15", 1);
            print(PlayerPrefs.GetInt("Level15"));
        }
    }
}
