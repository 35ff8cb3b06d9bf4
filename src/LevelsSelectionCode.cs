/*
 * Shows exactly one of fifteen level objects, chosen by the integer stored under the PlayerPrefs
 * key "Level", and enforces that choice on every frame. Update rereads the key and logs the
 * volume, "Level" and "Restart". It then runs the one branch whose number matches. Each branch
 * sets full volume, activates its own LevN and Environment, and deactivates the fourteen other
 * level objects. Because this repeats every frame, while the key holds 1 to 15 any change another
 * script makes to these objects or to AudioListener.volume is overwritten on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsSelectionCode : MonoBehaviour {
	/// <summary>
	/// All sixteen references are assigned in the Inspector. Every branch touches each of them, so
	/// one unassigned slot makes that branch throw a NullReferenceException partway through,
	/// leaving the objects after it in their old state.
	/// </summary>
	public GameObject Lev1,Lev2,Lev3,Lev4,Lev5,Lev6,Lev7,Lev8,Lev9,Lev10,Lev11,Lev12,Lev13,Lev14,Lev15,Environment;
	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Diagnostic logging runs every frame, so the console gets three lines per frame while
		// this component is enabled.
		print (AudioListener.volume);
		print (PlayerPrefs.GetInt ("Level"));
		// "Restart" is only logged here. It is written as 0 by the menu scripts and as 1 by the
		// restart buttons of the pause and time-out dialogs.
		print (PlayerPrefs.GetInt ("Restart"));
		// The fifteen checks each read the key again, but nothing between them writes it, so at
		// most one branch runs per frame. A missing key reads as 0. A value of 0, a negative value
		// or a value above 15 matches no branch and leaves every object and the volume as they
		// were.
		if (PlayerPrefs.GetInt ("Level") == 1) {
			// Volume is reset to 1 every frame while a level is selected, so a lower value set
			// elsewhere lasts only until the next Update.
			AudioListener.volume = 1f;
			// Example: with "Level" = 1, only Lev1 and Environment end up active. Call order does
			// not matter because no two calls target the same object.
			Lev1.gameObject.SetActive (true);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			// Environment is shared by all levels. Every branch switches it on and this script
			// never switches it off, so it stays active once any level is selected.
			Environment.gameObject.SetActive(true);
		}
		// Key value 2 selects Lev2. The branch differs from the first only in which single
		// SetActive call receives true.
		if (PlayerPrefs.GetInt ("Level") == 2) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (true);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 3: Lev3 on, and Lev1, Lev2 and Lev4 through Lev15 off, with Environment on and
		// full volume as in every branch.
		if (PlayerPrefs.GetInt ("Level") == 3) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (true);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 4 selects Lev4. Adding a level needs a new field, a false call in every
		// existing branch and a new branch shaped like this one.
		if (PlayerPrefs.GetInt ("Level") == 4) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (true);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 5 selects Lev5; its true call sits in the fifth of the fifteen positions.
		if (PlayerPrefs.GetInt ("Level") == 5) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (true);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 6 selects Lev6. Since this runs every frame, SetActive keeps being called even
		// when nothing changes.
		if (PlayerPrefs.GetInt ("Level") == 6) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (true);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 7 selects Lev7 and turns the other fourteen level objects off.
		if (PlayerPrefs.GetInt ("Level") == 7) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (true);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 8 selects Lev8, the same pattern with the true call in the eighth position.
		if (PlayerPrefs.GetInt ("Level") == 8) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (true);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 9 selects Lev9 and keeps Environment on.
		if (PlayerPrefs.GetInt ("Level") == 9) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (true);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 10 selects Lev10. From here the branches cover the two-digit level numbers up
		// to Lev15.
		if (PlayerPrefs.GetInt ("Level") == 10) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (true);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 11 selects Lev11, with Lev1 to Lev10 and Lev12 to Lev15 switched off.
		if (PlayerPrefs.GetInt ("Level") == 11) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (true);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 12 selects Lev12. Like every branch, it writes all sixteen active states, not
		// just the ones that changed.
		if (PlayerPrefs.GetInt ("Level") == 12) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (true);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 13 selects Lev13 and deactivates the rest.
		if (PlayerPrefs.GetInt ("Level") == 13) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (true);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 14 selects Lev14, with the true call in the fourteenth position.
		if (PlayerPrefs.GetInt ("Level") == 14) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (true);
			Lev15.gameObject.SetActive (false);
			Environment.gameObject.SetActive(true);
		}
		// Key value 15 selects Lev15, the highest number handled. Any larger stored value fails
		// every check and changes nothing.
		if (PlayerPrefs.GetInt ("Level") == 15) {
			AudioListener.volume = 1f;
			Lev1.gameObject.SetActive (false);
			Lev2.gameObject.SetActive (false);
			Lev3.gameObject.SetActive (false);
			Lev4.gameObject.SetActive (false);
			Lev5.gameObject.SetActive (false);
			Lev6.gameObject.SetActive (false);
			Lev7.gameObject.SetActive (false);
			Lev8.gameObject.SetActive (false);
			Lev9.gameObject.SetActive (false);
			Lev10.gameObject.SetActive (false);
			Lev11.gameObject.SetActive (false);
			Lev12.gameObject.SetActive (false);
			Lev13.gameObject.SetActive (false);
			Lev14.gameObject.SetActive (false);
			Lev15.gameObject.SetActive (true);
			Environment.gameObject.SetActive(true);
		}
	}
}
