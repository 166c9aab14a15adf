using UnityEngine;

public class pulse_rotation : MonoBehaviour {
	float rot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// rot is a difference of raw quaternion y components, not degrees.
		rot = transform.rotation.y - transform.parent.parent.rotation.y;
		print (rot + " " + transform.parent.rotation.x + " " + transform.rotation.x);
		// Spins about local z by ten times that difference.
		transform.Rotate (Vector3.forward, rot*10);
	}
}
