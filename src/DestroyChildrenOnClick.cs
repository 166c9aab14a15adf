using UnityEngine;

public class DestroyChildrenOnClick : MonoBehaviour 
{
	public GameObject prefab;
	
	//when you click, destroy any child object that is a clone of the prefab
	//when you click on the button it will stop recent popups from being clicked on
	void OnMouseDown()
	{
		foreach(Transform child in transform)
		{
			// Matches only direct children named after the prefab with Unity's "(Clone)" suffix.
			if(child.gameObject.name == prefab.name + "(Clone)")
			{
				Destroy(child.gameObject);
			}
		}
	}
}
