/*
 * Base class for the scanners. Start caches the player's stats, scan rate and noise level, and
 * Update mirrors the laser lock each frame. The trigger callbacks track whether the aim is inside
 * this scanner's trigger. It also supplies the patient condition checks, noise roll, audio and
 * graph placement that subclasses call. Subclasses override the point-making methods and extend
 * Update and the trigger callbacks, calling the base versions first so the shared flags are
 * current.
 */
using UnityEngine;
using System.Linq;

public class DiseaseScan : MonoBehaviour {


    protected bool GraphIsAvailable;

    protected float scanNoise;

    protected bool scannerLocked;

    /// <summary>
    /// Checked by CheckOtherDiseasesForTrigger; a click counts as a miss only if none of these
    /// scanners has the aim inside its trigger.
    /// </summary>
    public DiseaseScan[] diseaseTriggers;

    public LaserMovement laserMovement;
    public GameObject aim;
    protected bool inTriggerBox;

    /// <summary>
    /// Set when the aim leaves the trigger and cleared by a subclass after it places a point; it
    /// starts false.
    /// </summary>
    protected bool exited;

    public BedMovement bedMovement;
    public CurrentPatient currentPatient;

    protected PlayerStats playerStats;
    protected float scanRate;

    public AudioClip goodScan;
    public AudioClip badScan;

    protected float nextScan;

    protected float penalisedScanRate;

    protected virtual void Start()
    {
        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
        // Graph availability is read once in Start, so a later level change in the same scene is
        // not seen.
        GraphIsAvailable = IsGraphAvailable();
        scanRate = playerStats.scanRate;
        // Levels in this list use a fixed noise value instead of the player's own.
        if (CoreValues.ValueManager.GET_LEVELSWITHTEOHACKSCANNOISE.Contains(playerStats.level))
        {
            scanNoise = CoreValues.ValueManager.GetScannerNoiseHack;
        }
        else
        {
            scanNoise = playerStats.scannerNoise;
        }
    }

    protected virtual void Update()
    {
        scannerLocked = laserMovement.locked;
    }

    protected virtual void CreateGraphPoint(float x, float y, WMG_Series graphSet, string sound)
    {
        if (aim.activeSelf == false)
        {
            return;
        }

        if (GraphIsAvailable == false)
        {
            return;
        }

        if (CoreValues.ValueManager.MenuOpen == true)
        {
            return;
        }

        if (scannerLocked == false)
        {
            PlayAudio(sound);
            graphSet.pointValues.Add(new Vector2(x, y));
            graphSet.CreateOrDeleteSpritesBasedOnPointValues();
        }

    }

    protected virtual void CreateNoisePoint()
    {

    }

    protected virtual void CreateGoodScanPoint()
    {

    }

    protected bool IsGraphAvailable()
    {
        return (playerStats.level >= CoreValues.ValueManager.GetLevelGraphIsAvailable) ? true : false;
    }

    protected virtual void OnTriggerEnter2D(Collider2D other)
    {
        inTriggerBox = true;
    }

    public virtual void OnTriggerStay2D(Collider2D other)
    {
        inTriggerBox = true;
    }

    public virtual void OnTriggerExit2D(Collider2D other)
    {
        inTriggerBox = false;
        // Leaving resets the growing penalty and marks the exit, so the next click inside waits
        // only scanRate.
        penalisedScanRate = 0;
        exited = true;
    }

    protected virtual bool DoesPatientHaveOsteo()
    {
        return currentPatient.currentPatient.patientConditions.Contains(CoreValues.ValueManager.GET_OSTEOPOROSIS);
    }

    protected virtual bool DoesPatientHaveBreast()
    {
        return currentPatient.currentPatient.patientConditions.Contains(CoreValues.ValueManager.GET_BREASTCANCER);
    }

    protected virtual bool DoesPatientHaveDiabetes()
    {
        return currentPatient.currentPatient.patientConditions.Contains(CoreValues.ValueManager.GET_DIABETES);
    }

    protected virtual bool DoesPatientNeedLifestyleAdvice()
    {
        return currentPatient.currentPatient.patientConditions.Contains(CoreValues.ValueManager.GET_LIFESTYLE_ADVICE);
    }

    protected virtual bool DoesPatientNeedPreOpChemo()
    {
        return currentPatient.currentPatient.patientConditions.Contains(CoreValues.ValueManager.GET_PREOPCHEMO);
    }

    protected virtual bool CheckIfCreateNoisePoint()
    {
        
        float randomValue = UnityEngine.Random.Range(0f,1f);
        // Returns true, meaning place a noise point, when the roll is at or below scanNoise; with
        // scanNoise 0.1, a roll of 0.07 gives noise and a roll of 0.35 gives a good point.
        return randomValue > scanNoise  ? false : true;
    }

    protected virtual void PlayAudio(string sound)
    {
        // Any sound name other than "bad" plays the good clip.
        if (sound == "bad")
        {
            audio.PlayOneShot(badScan);
        }
        else
        {
            audio.PlayOneShot(goodScan);
        }
    }

    protected virtual bool CheckOtherDiseasesForTrigger()
    {
        foreach (DiseaseScan disease in diseaseTriggers)
        {
            if (disease.inTriggerBox)
            {
                return true;
            }
        }

        return false;
    }
}
