/*
 * Hides the scatter plot's ticks and labels on Awake. After delay seconds it starts the vector
 * grid, then the y-axis line, then the x-axis line.
 */
using System.Collections;
using UnityEngine;

public class InitiateGridBuild : MonoBehaviour {

    public GameObject scatterPlot;
    public GameObject VectorGridMain;
    public GameObject yLine;
    public GameObject xLine;
    private WMG_Axis_Graph wmgAxis;
    public float delay;

    
    void Awake ()
    {
        wmgAxis = scatterPlot.GetComponent<WMG_Axis_Graph>();
        wmgAxis.hideXTicks = true;
        wmgAxis.hideYTicks = true;
        wmgAxis.hideXLabels = true;
        wmgAxis.hideYLabels = true;

        StartCoroutine(GridBuild());
    }

    void Update()
    {
        
    }

    IEnumerator GridBuild()
    {
        // Runs inside a coroutine, so Awake returns before the wait ends.
        yield return new WaitForSeconds(delay);
        VectorGridMain.GetComponent<VectorGridBuild>().startGrid();
        yLine.GetComponent<YGraphLineLerp>().startGraph();
        xLine.GetComponent<GraphLineLerp>().startGraph();
    }




}
