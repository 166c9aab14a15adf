/*
 * In Awake, turns on each scanner object whose unlock level the player has reached.
 */
using UnityEngine;

public class HideScanTilLevel : MonoBehaviour {

    public GameObject[] scannerObjects;

    private PlayerStats playerStats;

    private int[] levelNumbers = new int[4];

    // Use this for initialization
    void Awake ()
    {
        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        int playerLevel = playerStats.level;

        levelNumbers[0] = CoreValues.ValueManager.GetLevelOsteoAppears;
        levelNumbers[1] = CoreValues.ValueManager.GetLevelBreastCancerAppears;
        levelNumbers[2] = CoreValues.ValueManager.GetLevelFSCAppears;
        levelNumbers[3] = CoreValues.ValueManager.GetLevelGlucoseAppears;

        // scannerObjects[i] pairs with levelNumbers[i] (osteo, breast, FSC, glucose), so at most
        // four objects fit; objects are only switched on here, never off.
        for (int i = 0; i < scannerObjects.Length; i++)
        {
            if(playerLevel >= levelNumbers[i])
            {
                scannerObjects[i].SetActive(true);
            }
        }
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
