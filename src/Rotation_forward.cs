using UnityEngine;

public class Rotation_forward : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the Z axis at 9 degrees per second, independent of frame rate.
		transform.Rotate(Vector3.forward * Time.deltaTime * 9f);
			}
}
