/*
 * Fades a TextMesh, or a SpriteRenderer when spriteRenderer is set, between transparent and opaque
 * over fadeTime seconds, keeping the colour captured in Start. Setting fadeOut or fadeIn starts a
 * fade; fadeOut wins if both are set, and each flag clears itself and its timer when done.
 */
using UnityEngine;

public class TextFadeOut : MonoBehaviour {
	public float fadeTime = 3.0f;
	
	public Color colorStart;
	public float fadeValue;
	private float currentTime;
	public bool fadeOut;
	public bool fadeIn;
	private TextMesh textMesh;
	private SpriteRenderer spriteRender;

	public bool spriteRenderer;
	
	void Awake () {
		
	}
	
	void Start(){
		if (!spriteRenderer) {
			textMesh = GetComponent<TextMesh>();
			colorStart = textMesh.color;
		} 
		else {
			spriteRender = GetComponent <SpriteRenderer> ();
			colorStart = spriteRender.color;
		}
	}
	
	// Update is called once per frame
	void Update () {		
		if (fadeOut) {
			currentTime += Time.deltaTime;
			// Alpha falls linearly: with fadeTime 3, after 1.5 s fadeValue is 0.5.
			fadeValue = 1 - currentTime / fadeTime;
			// Tests the cached component, which stays null unless spriteRenderer was set in Start.
			if (!spriteRender) {

				textMesh.color = new Color (colorStart.r, colorStart.g, colorStart.b, fadeValue);
				if (fadeValue <= 0) {
					fadeOut = false;
					currentTime = 0;
				}
			} 
			else {
				spriteRender.color = new Color (colorStart.r, colorStart.g, colorStart.b, fadeValue);
				if (fadeValue <= 0) {
					fadeOut = false;
					currentTime = 0;
				}
			}
		} else if (fadeIn) {
			currentTime += Time.deltaTime;
			fadeValue = 0 + currentTime / fadeTime;
			if (!spriteRender) {
				textMesh.color = new Color (colorStart.r, colorStart.g, colorStart.b, fadeValue);
				if (fadeValue >= 1) {
					fadeIn = false;
					currentTime = 0;
				}
			} 
			else {
				spriteRender.color = new Color (colorStart.r, colorStart.g, colorStart.b, fadeValue);
				if (fadeValue >= 1) {
					fadeIn = false;
					currentTime = 0;
				}
			}
		}
	}
}
