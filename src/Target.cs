using UnityEngine;

/// <summary>
/// A shooting target: the first thing that enters its trigger counts one hit in
/// Level_Loading.count, and the target hides.
/// </summary>
public class Target : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		Level_Loading.count++;
		gameObject.SetActive (false);
	}
}
