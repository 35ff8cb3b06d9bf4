/*
 * Loads a StartApp ad at start; when Escape is released and StartApp does not handle the back
 * press, the application quits.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {
    void Start()
    {
         StartApp.StartAppWrapper.loadAd();
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
            {
                exit();
            }
        }
    }

    void exit()
    {
        Application.Quit();
    }
}
