/*
 * Switches the attached UI Image between the priority and normal sprites, and shows priorityImage
 * only for priority.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplaySenderButton : MonoBehaviour
{
    public Sprite priority, normal;
    public GameObject priorityImage;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	public void DisplayPriority()
	{
        GetComponent<Image>().sprite = priority;
        priorityImage.SetActive(true);
    }

    public void DisplayNormal()
    {
        GetComponent<Image>().sprite = normal;
        priorityImage.SetActive(false);
    }
}
