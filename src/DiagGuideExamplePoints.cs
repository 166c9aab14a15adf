/*
 * Animates an example plot by adding points to a WMG_Series one at a time. Animate clears the
 * series, shows one label and hides the others unless scanExample is set, collects the non-empty
 * sets from Set1 to Set5 in order, and starts a coroutine that adds points with pauses between
 * points and between sets. Reset clears the series and flags that coroutine to stop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DiagGuideExamplePoints : MonoBehaviour {

    WMG_Series points;

    public float delayBetweenSets, delayBetweenPoints;
    public List<Vector2> Set1 = new List<Vector2>();
    public List<Vector2> Set2 = new List<Vector2>();
    public List<Vector2> Set3 = new List<Vector2>();
    public List<Vector2> Set4 = new List<Vector2>();
    public List<Vector2> Set5 = new List<Vector2>();
    private List<List<Vector2>> list = new List<List<Vector2>>();

    public DiagGuideExamplePoints[] otherSets;

    public GameObject labelToShow;
    public GameObject[] labelsToHide;

    private bool reset;

    public bool scanExample;
    public GameObject SERIES4;

    private int index;
    public bool isNewDiagGuide;

	void Awake () {
        points = GetComponent<WMG_Series>();
	}

    public void Animate()
    {
        points.pointValues.Clear();
        // An earlier run is stopped, and reset cleared so an earlier Reset does not stop this run.
        StopAllCoroutines();
        reset = false;
        if(!scanExample)
        {
            labelToShow.SetActive(true);
            for (int i = 0; i < labelsToHide.Length; ++i)
                labelsToHide[i].SetActive(false);
        }

        // The list is rebuilt on each call, so only sets that are non-empty at that moment are
        // animated.
        list.Clear();
        if (Set1.Count != 0)
            list.Add(Set1);
        if (Set2.Count != 0)
            list.Add(Set2);
        if (Set3.Count != 0)
            list.Add(Set3);
        if (Set4.Count != 0)
            list.Add(Set4);
        if (Set5.Count != 0)
            list.Add(Set5);
        StartCoroutine(StartAnimation());
    }

    IEnumerator StartAnimation()
    {
        for (int h = 0; h < list.Count; ++h )
        {
            if (reset)
                yield break;
            
                // Exactly five points are taken from each set, so every set in the list needs at
                // least five, and any points after the fifth are not shown.
                for (int i = 0; i < 5; ++i)
                {
                    if (reset)
                        yield break;
                    points.pointValues.Add(list[h][i]);

                    yield return new WaitForSeconds(delayBetweenPoints);
                }
                yield return new WaitForSeconds(delayBetweenSets); 
        }
    }

    public void Reset()
    {
        points.pointValues.Clear();
        // The coroutine checks this flag before each point, so it stops at its next wake-up
        // instead of adding to the cleared series.
        reset = true;
    }
}
