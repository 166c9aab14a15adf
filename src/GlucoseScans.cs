using UnityEngine;
using System;
using Newtonsoft.Json;
using Launchie;

/// <summary>
/// Glucose scanner. Its peak height is rolled for each patient, and diabetes turns the last point
/// into a trough at half the peak.
/// </summary>
public class GlucoseScans : DiseaseScan
{
    public float graphPoint;

    public WMG_Series graphPointSet;

    /// <summary>
    /// Only three x values exist; the branches for 1060 and 1366 can never match.
    /// </summary>
    int[] GLUCOSEPOINTS = { 960, 1200, 1549 }; // x coordinates of points

    int glucosePeakY;

    public MaterialColourLerp scannerColour;
    public bool input;

    protected override void Update()
    {
        base.Update();

        if (!bedMovement.moved)
        {
            //10% scanner noise when miss target // and no instantiation
            if (Input.GetMouseButtonDown(0) && Time.time >= nextScan && inTriggerBox == false && !CheckOtherDiseasesForTrigger() && !scannerLocked)
            {
                CreateNoisePoint();
                nextScan = Time.time + CoreValues.ValueManager.GetScanPenalty; // the wait time for each scan
                scannerColour.ChangeColour(CoreValues.ValueManager.GetScanPenalty);
            }
            else if (Input.GetMouseButtonDown(0) && Time.time >= nextScan && inTriggerBox == true)
            {
                input = true;
            }
            //10% scanner noise when miss target // but with instantiation
            else if (Input.GetMouseButtonDown(0) && Time.time < nextScan)
            {
                nextScan = Time.time + scanRate; // the wait time for each scan
                scannerColour.ChangeColour(scanRate);
            }
        }
    }

    // Noisy point , not the correct scanner
    protected override void CreateNoisePoint()
    {
        int xCoord = GLUCOSEPOINTS[UnityEngine.Random.Range(0, GLUCOSEPOINTS.Length)];

        graphPoint = UnityEngine.Random.Range(1, 20);
        //after random generate, find point at y val and x value, save point and make points sprites
        CreateGraphPoint(xCoord, graphPoint, graphPointSet, "bad");
    }

    protected override void CreateGoodScanPoint()
    {
        int xCoord = GLUCOSEPOINTS[UnityEngine.Random.Range(0, GLUCOSEPOINTS.Length)];
        int glucoseDownwardsY = 0;
        bool patientHasDiabetes = DoesPatientHaveDiabetes();

        if (patientHasDiabetes)
        {
            // Integer division, so a peak of 15 gives a trough of 7. Without diabetes the last
            // point sits 3 above the peak instead.
            glucoseDownwardsY = glucosePeakY / 2; // trough at (1549, glucosePeakY/2)
        }
        else
        {
            glucoseDownwardsY = glucosePeakY + 3;
        }

        if (xCoord == GLUCOSEPOINTS[0])
        {
            graphPoint = UnityEngine.Random.Range(8, 12);
        }

        else if (xCoord == 1060)
        {
            graphPoint = UnityEngine.Random.Range(4, 9);
        }

        else if (xCoord == GLUCOSEPOINTS[1])
        {
            // Range(-1, 2) gives -1, 0 or 1.
            graphPoint = glucosePeakY + UnityEngine.Random.Range(-1,2); //sometimes the peak is slightly smaller
        }

        else if (xCoord == 1366)
        {
            graphPoint = UnityEngine.Random.Range(3, 7);
        }

        else if (xCoord == GLUCOSEPOINTS[2])
        {
            graphPoint = glucoseDownwardsY + UnityEngine.Random.Range(-1,2); //sometimes the last point is slightly smaller
        }

        // Applied to every good point, including the peak.
        xCoord += CoreValues.ValueManager.GetBreastXCoOrdVariance; // make the x coordinate of all scans either 1 smaller or larger


        //after random generate, find point at y val and x value, save point and make points sprites
        CreateGraphPoint(xCoord, graphPoint, graphPointSet, "good");
    }

    public void CreateGlucoseYValue()
    {
        // The peak is 6 to 15. It stays 0 until CreateNewPatient rolls it.
        glucosePeakY = UnityEngine.Random.Range(6, 16);
    }

    protected override void CreateGraphPoint(float x, float y, WMG_Series graphSet, string sound)
    {
        if (GraphIsAvailable == false)
            return;

        if (aim.activeSelf == false)
            return;

        if (scannerLocked == false)
        {
            PlayAudio(sound);
            graphSet.pointValues.Add(new Vector2(x, y));
            graphSet.CreateOrDeleteSpritesBasedOnPointValues();
            currentPatient.graphPoints = graphSet;
        }
    }

    public virtual void OnTriggerStay2D(Collider2D other)
    {
        base.OnTriggerStay2D(other);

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
            CreateNoisePoint();
            scannerColour.ChangeColour(scanRate);
            input = false;
        }
    }
}
