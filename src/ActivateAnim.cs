using UnityEngine;

public class ActivateAnim : MonoBehaviour 
{
	private Color originalColor;
	
	/// <summary>
	/// Saves the colour before the Animator runs, so StopAnimation can put it back.
	/// </summary>
	void Start () 
	{
		//get the original color of the button so the animation fades back into it once finished
		originalColor = GetComponent<UnityEngine.UI.Image>().color;
	}

	public void PlayAnimation()
	{
		GetComponent<Animator>().enabled = true;
	}
	
	public void StopAnimation()
	{
		GetComponent<Animator>().enabled = false;
		GetComponent<UnityEngine.UI.Image>().color = originalColor;
	}
}
