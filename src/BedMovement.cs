using UnityEngine;
using System.Collections;
using CoreValues;

/// <summary>
/// Moves the bed between offScreen and onScreen on x; Movement() is called once for each trip.
/// </summary>
public class BedMovement : MonoBehaviour
{
	private Vector3 endPosition;
    private Vector2 startPosition;
    private float speed;
 
    private float startTime;
    private float journeyLength;
   
    public bool moved;
	
	private ValueManager valueManager;
	
	public ScaleObjectUP scale;
	
	public DisplayConsolePages treatmentRoomText;
	
	public DayController dayController;
	
	public bool patientDiagnosed;
	
	private float offScreen = -11f;
	public float onScreen = -2.2f;
	
	private int nextPatientDelay = 2;
	
	public AudioClip bedStart;
	public AudioClip bedLoop;
	public AudioClip bedEnd;
	
	public CurrentPatient currentPatient;
	
	void Start()
	{
		speed = (float)GameObject.Find("Player Stats").GetComponent<PlayerStats>().bedMovementSpeed;
	}
	
	//set endPosition vector to move the bed away or back into view
    public void Movement()
    {
        // Exact float comparison works because MoveTowards lands exactly on endPosition.
        if(transform.position.x == offScreen) //moving onto the screen
		{
			endPosition = new Vector3(onScreen, transform.position.y, transform.position.z);
			patientDiagnosed = false;
			scale.scaleUP('x');
			treatmentRoomText.displayInitialPage();
			// Swaps the patient's appearance as the bed starts coming in.
			StartCoroutine(DestroyOld());
		}
		else //moving off the screen
		{
			endPosition = new Vector3(offScreen, transform.position.y, transform.position.z);
			patientDiagnosed = true;
			scale.scaleDown();
			if(!dayController.endOfDay)
			{
				// A bed leaving starts the next patient after a delay, unless the day has ended.
				StartCoroutine(delayForNextPatient());
			}
			else
			{
				dayController.RunEndOfDay();
			}
		}
		
		moved = true;
		if (bedStart)
		{
			audio.PlayOneShot(bedStart);
		}
    }
	
	//Move the bed across the screen
    private void MakeMovement()
    {		
		if (bedLoop && !audio.isPlaying)
		{
			// One loop sound at a time, until the bed stops.
			audio.clip = bedLoop;
			audio.Play();
		}
		transform.position = Vector3.MoveTowards(transform.position, endPosition, Time.smoothDeltaTime*speed); 
		if (transform.position == endPosition)
		{
			moved = false;
			audio.Stop();
			audio.PlayOneShot(bedEnd);
		}
    }
    
    // check to see if the bed should be moved
    //moved is set to true by the movement function
    void Update()
    {
        if (moved)
        {
            MakeMovement();
        }
    }
	
	IEnumerator DestroyOld()
	{
		currentPatient.DestroyPatientAppearance();
		currentPatient.CreateNewPatient();
		yield return 0;
	}
	
	IEnumerator delayForNextPatient()
	{
		yield return new WaitForSeconds(nextPatientDelay);
		
		Movement();
	}
}
