/*
 * Drives one disease scan on top of DiseaseScan, drawing points on a WMG graph series at one of
 * four fixed x positions. Update records clicks. OnTriggerStay2D and OnTriggerExit2D turn a
 * recorded click into either random noise or a reading whose height depends on the patient, and
 * they set the wait before the next scan. CreateGraphPoint adds a point only when the graph is
 * available, the aim is active and the scanner is unlocked.
 */
using UnityEngine;
using System;

public class OsteoScans : DiseaseScan
{
    public float graphPoint;
    public WMG_Series graphPointSet;
    public MaterialColourLerp scannerColour;
    public bool input = false;
    /// <summary>
    /// Every point, noise or good, takes its x from this array; only good points are then shifted
    /// by a variance.
    /// </summary>
    private int[] OSTEOPOINTS = { 970, 1100, 1265, 1656 };

    protected override void Update()
    {
        base.Update();
        if (!bedMovement.moved)
        {
            // A click outside the trigger box draws noise and costs the scan penalty, while a
            // click inside only sets input for the trigger callbacks to consume. This test needs
            // Time.time strictly past nextScan, but the inside-box test also accepts equality.
            if (Input.GetMouseButtonDown(0) && Time.time > nextScan && !inTriggerBox && !CheckOtherDiseasesForTrigger() && !scannerLocked)
            {
                CreateNoisePoint();
                nextScan = Time.time + CoreValues.ValueManager.GetScanPenalty;
                scannerColour.ChangeColour(CoreValues.ValueManager.GetScanPenalty);
            }
            else if (Input.GetMouseButtonDown(0) && Time.time >= nextScan && inTriggerBox)
            {
                input = true;
            }
            else if (Input.GetMouseButtonDown(0) && Time.time < nextScan)
            {
                // Clicking during the cooldown restarts it at scanRate from now, so early clicks
                // lengthen the wait.
                nextScan = Time.time + scanRate;
                scannerColour.ChangeColour(scanRate);
            }
        }
    }

    override protected void CreateNoisePoint()
    {
        int x = OSTEOPOINTS[UnityEngine.Random.Range(0, OSTEOPOINTS.Length)];
        // Integer Random.Range excludes its maximum, so noise heights run from 1 to 19.
        graphPoint = UnityEngine.Random.Range(1, 20);
        CreateGraphPoint(x, graphPoint, graphPointSet, "bad");
    }

    override protected void CreateGoodScanPoint()
    {
        int x = OSTEOPOINTS[UnityEngine.Random.Range(0, OSTEOPOINTS.Length)];
        bool patientHasOsteo = DoesPatientHaveOsteo();

        if (x == OSTEOPOINTS[0])
        {
            // At 970, a patient with the condition reads 10 to 16 and one without reads 17 to 20,
            // because the maximum is exclusive.
            if (patientHasOsteo)
            {
                graphPoint = UnityEngine.Random.Range(10, 17);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(17, 21); 
            }
        }
        else if (x == OSTEOPOINTS[1])
        {
            if (patientHasOsteo)
            {
                graphPoint = UnityEngine.Random.Range(15, 20);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(15, 20);
            }
        }
        else if (x == OSTEOPOINTS[2])
        {
            if (patientHasOsteo)
            {
                graphPoint = UnityEngine.Random.Range(4, 9);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(5, 11);
            }
        }
        else if (x == OSTEOPOINTS[3])
        {
            if (patientHasOsteo)
            {
                graphPoint = UnityEngine.Random.Range(2, 6);
            }
            else
            {
                graphPoint = UnityEngine.Random.Range(3, 8);
            }
        }

        // The shift is applied after the height is chosen, so the x lookups above compare against
        // the unshifted array values.
        x += CoreValues.ValueManager.CreateXCoOrdVariance;
        CreateGraphPoint(x, graphPoint, graphPointSet, "good");
    }

    override protected void CreateGraphPoint(float x, float y, WMG_Series graphSet, String sound)
    {
        // If any of these three guards fails, no sound plays and no point is added.
        if (!GraphIsAvailable)
            return;
        if (!aim.activeSelf)
        {
            return;
        }
        if (!scannerLocked)
        {
            PlayAudio(sound);
            graphSet.pointValues.Add(new Vector2(x, y));
            graphSet.CreateOrDeleteSpritesBasedOnPointValues();
            // Stores the updated series on the current patient after sprites are rebuilt from
            // pointValues.
            currentPatient.graphPoints = graphSet;
        }
    }

    public virtual void OnTriggerStay2D(Collider2D other)
    {
        base.OnTriggerStay2D(other);
        // A pending click becomes a point here, and the normal rate applies when the scanner has
        // left the box since the last scan.
        if (input && exited)
        {
            nextScan = Time.time + scanRate;
            if (!CheckIfCreateNoisePoint())
            {
                CreateGoodScanPoint();
            }
            else
            {
                CreateNoisePoint();
            }
            exited = false;
            scannerColour.ChangeColour(scanRate);
            input = false;
        }
        else if (input && !exited)
        {
            // Scanning again without leaving the box adds the penalty to penalisedScanRate each
            // time, so the wait keeps growing; nothing in this class resets it.
            penalisedScanRate += CoreValues.ValueManager.GetScanPenalty;
            nextScan = Time.time + penalisedScanRate;
            if (!CheckIfCreateNoisePoint())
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
        // A click still pending when the scanner leaves the box yields a noise point at the normal
        // rate.
        if (input)
        {
            nextScan = Time.time + scanRate;
            CreateNoisePoint();
            scannerColour.ChangeColour(scanRate);
            input = false;
        }
    }
}
