using UnityEngine;

public class CallAutoTypeAtStart : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// The text is typed as soon as the scene starts.
		GetComponent<AutoType>().StartTyping();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
