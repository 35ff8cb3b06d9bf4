/// <summary>
/// Switches between the car camera and the alternate objects point, camBack and camBack2 according
/// to move, which Start clears. Every frame, true disables this object's Camera and RCCCarCamera
/// and activates the alternates, while false reverses all of it. Because the state is reapplied
/// each frame, other changes to these objects are overridden while this component runs.
/// </summary>
public class RCCCamManager : UnityEngine.MonoBehaviour {

    public bool move;
    public UnityEngine.GameObject point;
    public UnityEngine.Transform target;
    public UnityEngine.GameObject camBack;
    public UnityEngine.GameObject camBack2;

    // Use this for initialization
    void Start()
    {
        this.move = false;
	
	}
	
	// Update is called once per frame
	void Update()
    {
	    if(move == true)
        {
            this.gameObject.GetComponent<RCCCarCamera>().enabled = false;
            point.SetActive(true);
            camBack.SetActive(true);
            camBack2.SetActive(true);
            this.gameObject.GetComponent<UnityEngine.Camera>().enabled = false;
        }
        if (move == false)
        {
            this.gameObject.GetComponent<RCCCarCamera>().enabled = true;
            point.SetActive(false);
            camBack.SetActive(false);
            camBack2.SetActive(false);
            this.gameObject.GetComponent<UnityEngine.Camera>().enabled = true;
        }
	
	}
}
