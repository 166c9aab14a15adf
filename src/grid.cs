/*
 * Each frame, this rotates the object opposite to the main camera and shows or hides its material
 * according to sliders.roboGui, using sliders.opacity as the alpha while it is shown.
 */
using UnityEngine;

public class grid : MonoBehaviour {
	private GameObject m_cam;
	private float a = 1f;

	private void Start () {
		m_cam = GameObject.Find ("Main Camera");
	}
	private void Update () {
		transform.eulerAngles = new Vector3 (- m_cam.transform.eulerAngles.x, -m_cam.transform.eulerAngles.y, -m_cam.transform.eulerAngles.z);
		// A quaternion with x, y and z negated and w kept is the inverse of the camera's rotation,
		// and it overwrites the Euler angles set just above.
		transform.rotation = new Quaternion (- m_cam.transform.rotation.x, -m_cam.transform.rotation.y, -m_cam.transform.rotation.z, m_cam.transform.rotation.w);
		if (sliders.roboGui) {
			if (renderer.material.color.a == 0f) {
				renderer.material.color = new Color(1f, 1f, 1f, 1f*a);
			}
		}
		if (!sliders.roboGui) {
			if (renderer.material.color.a == 1f*a) {
				renderer.material.color = new Color(1f, 1f, 1f, 0f);
			}
		}
		if (a != sliders.opacity && sliders.roboGui) {
			a = sliders.opacity;
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 1f*a);
		}
	}
}
