/*
 * When a Player-tagged collider enters, sets the Level13 preference to 1 and logs it.
 */
using UnityEngine;

public class playpref12 : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Level13", 1);
            print(PlayerPrefs.GetInt("Level13"));
        }
    }
}
