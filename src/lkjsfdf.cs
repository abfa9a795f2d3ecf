using UnityEngine;

public class lkjsfdf : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Converts local forward to world space and scales it to 1000 units.
        Vector3 fwd = transform.TransformDirection(Vector3.forward) * 1000;
        Debug.DrawRay(transform.position, fwd, Color.green);
	}
}
