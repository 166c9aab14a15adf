/*
 * Each frame, this object is kept across scene loads in DiagnoseScene and MailScene and destroyed
 * immediately anywhere else. In MailScene it also destroys every other object tagged "audio".
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(Application.loadedLevelName != "DiagnoseScene" && Application.loadedLevelName != "MailScene")
		{
			DestroyImmediate(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject);
		}
		
		if(Application.loadedLevelName == "MailScene")
		{
			GameObject[] objs = GameObject.FindGameObjectsWithTag ("audio");
     		foreach(GameObject each in objs)
			{
				if(each != this.gameObject)
				{
         			DestroyImmediate(each);
				}
			}
		}
	}
}
