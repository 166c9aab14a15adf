using UnityEngine;

/// <summary>
/// Scanner for tumours; once the player's level reaches the HIV threshold, a good scan also reports
/// HIV alongside the cancer result.
/// </summary>
public class TumourScans : DiseaseScan
{
    public FalseColourImageScanning colourScanner;
    public RandomFSCOrder randomFSCOrder;

    public int index;

    private int level;

    public bool hasCancer;
    public bool hscHIV;

    public MaterialColourLerp scannerColour;

    public bool input;

    // After a set amount of levels, HIV will also be able to be seen with this scan.

    // Use this for initialization
    void Start()
    {

        // Level is read once at start, so a level change while this scene runs will not switch HIV
        // reporting on.
        level = GameObject.Find("Player Stats").GetComponent<PlayerStats>().level;
    }

    // Update is called once per frame
    protected override void Update()
    {
        base.Update();

        if (!bedMovement.moved)
        {   // If the player clicks at a bad time, add the scan noise amount to their next scan (and do a noise scan)
            if (Input.GetMouseButtonDown(0) && Time.time > nextScan && !inTriggerBox && !CheckOtherDiseasesForTrigger() && !scannerLocked)
            {
                PlayAudio("bad");
                CreateNoisePoint();
                nextScan = Time.time + CoreValues.ValueManager.GetScanPenalty;

                scannerColour.ChangeColour(CoreValues.ValueManager.GetScanPenalty);
            }
            else if (Input.GetMouseButtonDown(0) && Time.time >= nextScan && inTriggerBox)
            {
                // The scan itself is resolved in OnTriggerStay2D on the next physics step; this
                // only records the click.
                input = true;
            }
            else if (Input.GetMouseButtonDown(0) && Time.time < nextScan)
            {
                // Clicking before the timer expires restarts the full scan delay.
                nextScan = Time.time + scanRate;

                scannerColour.ChangeColour(scanRate);
            }
        }
    }

    protected override void CreateNoisePoint()
    {
        PlayAudio("bad");
        colourScanner.BadScan();
    }

    protected override void CreateGoodScanPoint()
    {
        PlayAudio("good");
        if (hasCancer)
        {
            colourScanner.GoodScan(true, true);
        }
        else
        {
            colourScanner.GoodScan(false, true);
        }

        // This is a second GoodScan call, made in addition to the cancer result above, not instead
        // of it.
        if (level >= CoreValues.ValueManager.GetLevelHIVAppears)
        {
            colourScanner.GoodScan(true, false);
        }
    }

    // If the bed is in a good position, pressing the mouse button on the right spot will return a scan
    public virtual void OnTriggerStay2D(Collider2D other)
    {
        base.OnTriggerStay2D(other);
        // exited means the bed left the box since the last scan; only then is the normal scan rate
        // used.
        if (input && exited)
        {   // Good scan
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
        // If they go into the box with the timer still running, they get a noise scan
        else if (input && !exited)
        {
            // Re-entering without leaving accumulates the penalty across repeats, since
            // penalisedScanRate is never reset here.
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

    public virtual void OnTriggerExit2D (Collider2D other)
    {
		base.OnTriggerExit2D(other);
        // A click still pending when the bed leaves the box becomes a noise scan.
        if (input)
        {
            nextScan = Time.time + scanRate;
            CreateNoisePoint();
            scannerColour.ChangeColour(scanRate);
            input = false;
        }
    }
}
