/*
 * When a Player-tagged collider enters, sets the Level5 preference to 1 and logs it.
 */
using UnityEngine;

public class playpref4 : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Level5", 1);
            print(PlayerPrefs.GetInt("Level5"));
        }
    }
}
