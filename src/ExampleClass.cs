using UnityEngine;

/// <summary>
/// The player's movement: while enabled it moves its object forward. Level_Loading.RUN and RUNUP
/// switch it on and off.
/// </summary>
public class ExampleClass : MonoBehaviour {

	public float speed = 5f;

	// Update is called once per frame
	void Update () {
		transform.position += transform.TransformDirection(Vector3.forward) * speed * Time.deltaTime;
	}
}
