/*
 * Shows one of two text objects: textObjects[0] on the level equal to GetLevelOsteoAppears, and
 * textObjects[1] on any other level. GraphSeen switches from the first to the second.
 */
using UnityEngine;

public class ViewGraphBeforeProceeding : MonoBehaviour {

    public GameObject[] textObjects;

	// Use this for initialization
	void Awake () {
        PlayerStats playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        // Everything is hidden first, so exactly one object ends up showing.
        foreach (GameObject thing in textObjects)
        {
            thing.SetActive(false);
        }

        if (playerStats.level == CoreValues.ValueManager.GetLevelOsteoAppears)
        {
            textObjects[0].SetActive(true);
        }
        else
            textObjects[1].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void GraphSeen()
    {
        textObjects[0].SetActive(false);
        textObjects[1].SetActive(true);
    }
}
