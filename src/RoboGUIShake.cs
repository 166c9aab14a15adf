/*
 * On each left mouse press, stretches this object's local scale from 0.1 on every axis out along
 * x, or z when zAxis is set, to a random size between the two change limits, then shrinks it back.
 * Update drives both phases by time-based lerp, moveIn then moveOut, and a new press restarts from
 * the beginning.
 */
using UnityEngine;

public class RoboGUIShake : MonoBehaviour {
	private Vector3 currentPosition;
	private Vector3 endPosition;
	private float moveAmount;
	public float speed;
	private bool moveIn;
	private bool moveOut;
	private float startTime;
	private float range;
	public bool zAxis;

	public float lowerChangelimit = 0.15f;
	public float upperChangeLimit = 0.25f;

	// Use this for initialization
	void Start () {
		currentPosition = new Vector3(0,0,0);
	}
	
	void StartMovement() {
		moveAmount = Random.Range (-2f, 2f);
		endPosition = new Vector3 (currentPosition.x + moveAmount, 0, 0);
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			float change = Random.Range(lowerChangelimit,upperChangeLimit);
			// Each press restarts from the fixed rest scale; e.g. change 0.2 on x gives range 0.1,
			// so with speed 1 the outward phase lasts 0.1 s.
			currentPosition = new Vector3(0.1f,0.1f,0.1f);
			endPosition = zAxis ? new Vector3(0.1f,0.1f,change):new Vector3(change,0.1f,0.1f);
			startTime = Time.time;
			range = Vector3.Distance (currentPosition, endPosition);
			moveIn = true;
			moveOut = false;
		}
		
		if (moveIn) {
			float distCovered = (Time.time - startTime) * speed; //Get the distance moved
			float fracJourney = distCovered / range; //Get the fraction of the distance travelled
			transform.localScale = Vector3.Lerp(currentPosition, endPosition, fracJourney);
			// Lerp clamps its fraction at 1, so this exact equality holds once the phase time has
			// elapsed.
			if(transform.localScale == endPosition)
			{startTime= Time.time;
				moveIn = false;
				moveOut = true;}
			
		}
		
		if (moveOut) {
			float distCovered = (Time.time - startTime) * speed; //Get the distance moved

			range = Vector3.Distance (endPosition, currentPosition);
			float fracJourney = distCovered / range; //Get the fraction of the distance travelled
			transform.localScale = Vector3.Lerp(endPosition, currentPosition, fracJourney);
			if(transform.localScale == currentPosition)
				moveOut = false;
		}
		
	}
	
	void MakeMovement(Vector3 start, Vector3 end){
		transform.position = Vector3.MoveTowards(start, end, Time.smoothDeltaTime * speed);
		if (transform.position == end) {
			if (moveOut)
				moveOut = false;
			
			if (moveIn)
			{
				moveIn = false;
				moveOut = true;
			}
		}
	}
	
}
