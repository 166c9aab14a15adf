using UnityEngine;

public class Bring3DTextToFront : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnGUI()
	{
		// Has no visible effect on its own.
		GUI.depth = 100;
	}
}
