/*
 * Casts a forward ray up to maxRayDistance each frame. While it hits something, the ray shows an
 * enter prompt, and pressing E sends Act to the hit object's root.
 */
using UnityEngine;

public class RCCEnterExitPlayer : MonoBehaviour {

	bool showGui = false;
	public float maxRayDistance = 2f;					// Maximum raydistance to player can interact.

	void Update () {
		
		Vector3 forward = transform.TransformDirection(Vector3.forward);

		RaycastHit hit;
		
		if (Physics.Raycast (transform.position, forward, out hit, maxRayDistance)) {
			
			showGui = true;
			
			if(Input.GetKeyDown(KeyCode.E)){
				
				hit.transform.root.SendMessage("Act",gameObject, SendMessageOptions.DontRequireReceiver);
				
			}
			
		}else{
			
			showGui = false;
			
		}

	}

	void OnGUI (){

		if(showGui){

			// The left edge sits at width minus width/1.7, about 41% across, and the top edge
			// about 29% down.
			GUI.Label (new Rect (Screen.width - Screen.width/1.7f, Screen.height - Screen.height/1.4f, 800, 100), "Press ''E'' key to Get In");

		}

	}
}
