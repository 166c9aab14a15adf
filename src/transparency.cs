/*
 * Keeps the material's alpha at 0.65 times sliders.opacity, so an opacity of 0.5 gives 0.325,
 * applying it on Awake and again whenever the opacity changes.
 */
using UnityEngine;

public class transparency : MonoBehaviour {
	private float a = 1f;
	void Awake () {
		a = sliders.opacity;
		renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.65f*a);
	}
	void Start () {


	}

	void Update () {
		if (a != sliders.opacity) {
			a = sliders.opacity;
			renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.65f*a);
		} 
	}

}
