/*
 * Each frame, this switches the object's material between transparent and opaque according to
 * sliders.roboGui, and while roboGui is on it copies sliders.opacity into the alpha whenever it
 * differs from the last value stored in a.
 */
using UnityEngine;

public class roboGui : MonoBehaviour {


	private float a = 1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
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
