/*
 * Builds a grid of randomly coloured cubes as children of this object. Rows run right from this
 * object's x and step down by squareWidthAndHeight, with a pause of columnDelay seconds between
 * rows unless diagnosisGuide is set. When the grid is done, every child is collected into
 * allSquares and buildFinished is set. A FalseColourImageScanning on the same object, if present,
 * is then asked to pick its target.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FalseColourImageGenerator : MonoBehaviour {

    public GameObject prefab;
    public int squaresPerRow;
    public float squareWidthAndHeight;
    public int numberOfRows;
    public Transform startPosition;
    public float rowDelay, columnDelay;
    public Material[] cubeColours;
    public List<GameObject> allSquares = new List<GameObject>();
    public bool diagnosisGuide, buildFinished;
    private int level;


	// Use this for initialization
	void Awake () {
        
        // Any startPosition set from outside is replaced by this object's own transform.
        startPosition = this.transform;

        level = GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;

        StartCoroutine(BuildColumn());
      
	}
    void BuildSquare()
    {
        for (int i = 0; i <= numberOfRows; i++)
        {
            float rowYValue = this.transform.position.y - (i * squareWidthAndHeight);
        }
    }
    void BuildRow(float height)
    {
        for (int i = 0; i < squaresPerRow; i++)
        {
            GameObject cube = (GameObject)Instantiate(prefab, new Vector3(this.transform.position.x + i * squareWidthAndHeight, height, this.transform.position.z), this.transform.rotation);
            // The integer Random.Range excludes its upper bound, so the index stays within
            // cubeColours and every material can be picked.
            cube.GetComponent<MeshRenderer>().material = cubeColours[Random.Range(0, cubeColours.Length)];
            cube.transform.parent = this.transform;
        }
    }

    IEnumerator BuildColumn()
    {
        // With squares 0.5 high and this object at y=2, the rows sit at y 2, 1.5 and 1.
        for (int i = 0; i < numberOfRows; i++)
        {
            float rowYValue = this.transform.position.y - (i * squareWidthAndHeight);
            BuildRow(rowYValue);
            if (!diagnosisGuide)
            {
                yield return new WaitForSeconds(columnDelay);
            }
        }
        CreateSquaresArray();
        FalseColourImageScanning scan = GetComponent<FalseColourImageScanning>();
        if (scan)
        {
            scan.AssignTargetSquare();
        }
    }
    void CreateSquaresArray()
    {
        // GetComponentsInChildren also returns this object's own transform, so the next step
        // removes it to leave only the cubes.
        foreach (Transform part in GetComponentsInChildren<Transform>())
        {
            allSquares.Add(part.gameObject);
        }
        allSquares.Remove(this.gameObject);

        buildFinished = true;
    }
}
