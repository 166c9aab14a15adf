/*
 * At load, this object is moved and rescaled only when the screen's width divided by height equals
 * aspectCheck exactly as a float. The z position and z scale are kept.
 */
using UnityEngine;

public class ChangeSizeBasedOnScreenAspect : MonoBehaviour 
{
	public float aspectCheck;
	public float newX;
	public float newY;
	public float newXscale;
	public float newYscale;
	
	void Awake () 
	{
		Debug.Log((float)Screen.width/(float)Screen.height);
		if((float)Screen.width/(float)Screen.height == aspectCheck)
		{
			transform.localPosition = new Vector3(newX, newY, transform.localPosition.z);
			transform.localScale = new Vector3(newXscale, newYscale, transform.localScale.z);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
