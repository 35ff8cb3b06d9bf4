/*
 * When a Player-tagged collider enters, sets the Level6 preference to 1 and logs it.
 */
using UnityEngine;

public class playpref5 : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Level6", 1);
            print(PlayerPrefs.GetInt("Level6"));
        }
    }
}
