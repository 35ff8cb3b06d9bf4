using UnityEngine;

public class TrafficPaths : MonoBehaviour
{
    public Transform[] nodes;
    /// <summary>
    /// id must index into nodes; an out-of-range id throws.
    /// </summary>
    public Vector3 GetNodepos(int id)
    {
        return nodes[id].transform.position;
    }
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
