/*
 * When a Player-tagged collider enters, sets the Level12 preference to 1 and logs it.
 */
using UnityEngine;

public class playpref11 : MonoBehaviour {



    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Level12", 1);
            print(PlayerPrefs.GetInt("Level12"));
        }
    }
}
