using UnityEngine;
using System.Collections;

/// <summary>
/// The diagnosis guide's false-colour example: after a delay, plays good scans on its grid (white
/// squares walking to the cancer target) until Reset stops it and clears the grid.
/// </summary>
public class FSCdiagGuideExample : MonoBehaviour
{
    public float exampleDelay = 1f;
    public float scanInterval = 0.5f;
    protected bool whiteSquares = true;
    private bool playing;

    public void BeginExampleDelay()
    {
        playing = true;
        StartCoroutine(PlayExample());
    }

    IEnumerator PlayExample()
    {
        yield return new WaitForSeconds(exampleDelay);
        FalseColourImageScanning scanning = GetComponent<FalseColourImageScanning>();
        scanning.SetShapeBool(!whiteSquares);
        scanning.CheckBuildFinishedAndAssign();
        while (playing)
        {
            scanning.GoodScan(true, whiteSquares);
            yield return new WaitForSeconds(scanInterval);
        }
    }

    public void Reset()
    {
        playing = false;
        StopAllCoroutines();
        GetComponent<FalseColourImageScanning>().ResetSquares();
    }
}
