/*
 * Reveals a list of objects one at a time on a fixed delay. Start optionally shows the guide,
 * deactivates every listed object and starts the coroutine. It then runs the end-of-day reset at
 * once, since the coroutine waits before enabling its first object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnableObjectsTimeLoop : MonoBehaviour {

    public GameObject diagGuide;
    public List<GameObject> gameObjects = new List<GameObject>();
    public float delay;
    public bool reactiveVectors;
    public AudioClip sound;
    public bool welcomeBox;
    public bool newDiagGuide;

	void Awake()
	{
		
	}

	void Start () {

	    if (welcomeBox && !newDiagGuide)
	    {
	        diagGuide.SetActive(true);
	    }

        for (int i = 0; i < gameObjects.Count; i++)
        {
            gameObjects[i].SetActive(false);
        }
        StartCoroutine(enableObjects(gameObjects));
	    GameObject.Find("Player Stats").GetComponent<PlayerStats>().endOfDayReset();

	}
	
	void Update () {
	
	}

    IEnumerator enableObjects(List<GameObject> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // The wait comes before each activation. With delay 0.5 and four objects, the first
            // appears at 0.5 seconds and the last at 2.
            yield return
                new WaitForSeconds(delay);
            if (sound)
            {
                audio.PlayOneShot(sound, 1.0f);
            }
            list[i].SetActive(true);

            if (list[i].tag == "tutorial" && reactiveVectors)
            { 
                 list[i].GetComponent<ReActivateVectorLines>().ReActivateVectors();   
            }

            if (list[i].name == "Begin text" || list[i].name == "target text" || list[i].tag == "summary" || list[i].name == "Daily note")
            {
            list[i].GetComponent<AutoType>().StartTyping();
            }
           
        }
    }
}
