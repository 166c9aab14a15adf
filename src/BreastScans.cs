/*
 * Turns clicks on the breast scanner into points on a graph series. Update reads each click. A
 * click with the aim outside every trigger places a noise point at once, a click inside this
 * trigger sets input, and a click during cooldown pushes the cooldown back. OnTriggerStay2D and
 * OnTriggerExit2D consume input, use the inherited noise roll to place a good or noise point, and
 * reset nextScan. Good points start at fixed x positions, with y ranges that depend on the
 * patient's breast cancer and pre-op chemo conditions.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;
using Launchie;

public class BreastScans : DiseaseScan {

    public float graphPoint;
    public WMG_Series graphPointSet;

    /// <summary>
    /// Every point from this class starts at one of these five x positions, and CreateGoodScanPoint
    /// picks its y range by which entry was drawn, so changing a value changes which branch
    /// matches.
    /// </summary>
    int[] BREASTPOINTS = { 1090, 1265, 1303, 1445, 1656}; // x coordinates of points

    public MaterialColourLerp scannerColour;
    /// <summary>
    /// Carries a click from Update to the physics trigger callbacks, which place the point and
    /// clear the flag.
    /// </summary>
    public bool input;

    protected override void Update()
    {
        base.Update();

        if (!bedMovement.moved)
        {
            //10% scanner noise when miss target // and no instantiation
            if (Input.GetMouseButtonDown(0) && Time.time > nextScan && inTriggerBox == false && !CheckOtherDiseasesForTrigger() && !scannerLocked)
            {
                CreateNoisePoint();
                nextScan = (Time.time + CoreValues.ValueManager.GetScanPenalty); // the wait time for each scan
                scannerColour.ChangeColour(CoreValues.ValueManager.GetScanPenalty);
            }
            else if (Input.GetMouseButtonDown(0) && Time.time >= nextScan && inTriggerBox == true)
            {
                // No point is placed here; OnTriggerStay2D or OnTriggerExit2D picks up this flag
                // on a later physics step.
                input = true;
            }
            //10% scanner noise when miss target // but with instantiation
            else if (Input.GetMouseButtonDown(0) && Time.time < nextScan)
            {
                // A click during cooldown restarts the wait from now, so repeated early clicks
                // keep postponing the next scan.
                nextScan = Time.time + scanRate; // the wait time for each scan
                scannerColour.ChangeColour(scanRate);
            }
        }
    }

    // Noisy point , not the correct scanner
    protected override void CreateNoisePoint()
    {
        // Range excludes the upper bound, so the index is always 0 to 4.
        int xCoord = BREASTPOINTS[UnityEngine.Random.Range(0, BREASTPOINTS.Length)];
        
        // Integer Range excludes its upper bound, so a noise y is 1 to 19.
        graphPoint = UnityEngine.Random.Range(1, 20);
        //after random generate, find point at y val and x value, save point and make points sprites
        CreateGraphPoint(xCoord, graphPoint, graphPointSet, "bad");
    }

    protected override void CreateGoodScanPoint()
    {
        int xCoord = BREASTPOINTS[UnityEngine.Random.Range(0, BREASTPOINTS.Length)];

        bool patientHasBreast = DoesPatientHaveBreast();

        bool patientNeedsPreOpChemo = DoesPatientNeedPreOpChemo();

        // xCoord always equals one of the five entries, so exactly one branch sets graphPoint; for
        // example, entry 2 with breast cancer gives y 3, 4 or 5, and without it gives 5 to 9.
        if (xCoord == BREASTPOINTS[0])
        {
            if (patientHasBreast)
            {
                graphPoint = UnityEngine.Random.Range(2, 5);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(2, 6);
            }
        }
        else if (xCoord == BREASTPOINTS[1])
        {
            if (patientHasBreast)
            {
                graphPoint = UnityEngine.Random.Range(2, 4);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(2, 7);
            }
        }
        else if (xCoord == BREASTPOINTS[2])
        {
            if (patientHasBreast)
            {
                graphPoint = UnityEngine.Random.Range(3, 6);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(5, 10);
            }
        }
        else if (xCoord == BREASTPOINTS[3])
        {
            if (patientHasBreast)
            {
                graphPoint = UnityEngine.Random.Range(3, 7);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(3, 7);
            }
        }
        else if (xCoord == BREASTPOINTS[4])
        {
            if (patientHasBreast)
            {
                graphPoint = UnityEngine.Random.Range(2, 4);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(2, 6);
            }
        }

        // With pre-op chemo, the last position moves by -50 to 49, the second stays put and the
        // others get the variance; without it, every position except the last gets the variance. y
        // is already chosen, so only x moves.
        if(patientNeedsPreOpChemo)
        {
            if(xCoord == BREASTPOINTS[4])
            {
               xCoord += UnityEngine.Random.Range(-50,50);
            }

            else if(xCoord != BREASTPOINTS[1])
            {
                xCoord += CoreValues.ValueManager.GetBreastXCoOrdVariance; //make the peak slightly smaller
            } 
        }
        else if (xCoord != BREASTPOINTS[4])
        {
            xCoord += CoreValues.ValueManager.GetBreastXCoOrdVariance; //make the peak slightly smaller
        }

        //after random generate, find point at y val and x value, save point and make points sprites
        CreateGraphPoint(xCoord, graphPoint, graphPointSet, "good");
    }

    protected override void CreateGraphPoint(float x, float y, WMG_Series graphSet, string sound)
    {
        // Nothing is placed below the graph unlock level, while the aim is inactive, or while the
        // scanner is locked, but callers still restart the cooldown.
        if (GraphIsAvailable == false)
            return;

        if (aim.activeSelf == false)
            return;

        if (scannerLocked == false)
        {
            PlayAudio(sound);
            graphSet.pointValues.Add(new Vector2(x, y));
            graphSet.CreateOrDeleteSpritesBasedOnPointValues();
            // Stores this series on the patient controller so its ClearLastPoint trims this
            // series.
            currentPatient.graphPoints = graphSet;
        }
    }

    public virtual void OnTriggerStay2D(Collider2D other)
    {
        base.OnTriggerStay2D(other);

        // A click after the aim has left a trigger waits only scanRate; exited starts false, so
        // before any exit the penalised branch below runs.
        if (input == true && exited)
        {
            if (CheckIfCreateNoisePoint() == false)
            {
                CreateGoodScanPoint();
            }

            else
            {
                CreateNoisePoint();
            }

            nextScan = Time.time + scanRate;
            exited = false;
            scannerColour.ChangeColour(scanRate);
            input = false;
        }
        else if (input == true && exited == false)
        {
            //10% scanner noise when miss target // but with instantiation
            penalisedScanRate += CoreValues.ValueManager.GetScanPenalty;
            // Each click without leaving the trigger adds one more penalty; with a penalty of 2,
            // three such clicks wait 2, 4 and 6 seconds until OnTriggerExit2D resets it to 0.
            nextScan = Time.time + penalisedScanRate; ;

            if (CheckIfCreateNoisePoint() == false)
            {
                CreateGoodScanPoint();
            }

            else
            {
                CreateNoisePoint();
            }

            exited = false;
            scannerColour.ChangeColour(penalisedScanRate);
            input = false;
        }
    }
    public virtual void OnTriggerExit2D(Collider2D other)
    {
        base.OnTriggerExit2D(other);

        if (input == true)
        {
            nextScan = Time.time + scanRate;
            // A click still pending when the aim leaves becomes a noise point.
            CreateNoisePoint();
            scannerColour.ChangeColour(scanRate);
            input = false;
        }
    }
}
