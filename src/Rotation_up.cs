using UnityEngine;

/// <summary>
/// Also runs in the editor, so the spin shows without entering play mode.
/// </summary>
[ExecuteInEditMode]
public class Rotation_up : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the Y axis at 9 degrees per second.
		transform.Rotate(Vector3.up * Time.deltaTime * 9f);
	}
}
