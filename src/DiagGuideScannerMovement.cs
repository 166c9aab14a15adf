using UnityEngine;
using System.Collections;

public class DiagGuideScannerMovement : MonoBehaviour {


	public Vector3[] osteoScannerMovement;
	public Vector3[] breastScannerMovement;
	public Vector3[] scanGuideMovement;
	private Vector3 startPosition;

	public float speed;
	public float delaySecs;

	public bool startOsteoMove;
	public bool startBreastMove;
	public bool startScanGuideMove;
	public int destinationOsteoIndex;
	public int destinationBreastIndex;
	public int destinationScanGuideIndex;
	

	void Start () 
	{
		startPosition = transform.localPosition;
	}

	void Update()
	{
		// Each set flag moves the head one step per frame toward its current destination.
		if(startOsteoMove)
		{
			MoveOsteo (destinationOsteoIndex);
		}

		if(startBreastMove)
		{
			MoveBreast(destinationBreastIndex);
		}

		if(startScanGuideMove)
		{
			MoveScanGuide(destinationScanGuideIndex);
		}
	}

	// Travels to the destination index set in the Inspector on the ScanLines gameObject. 
	public void MoveOsteo(int i)
	{
		// MoveTowards never overshoots, so the head lands on the target and the == checks in Delay
		// can match.
		transform.localPosition = Vector3.MoveTowards (transform.localPosition, osteoScannerMovement[i], speed * Time.smoothDeltaTime);
		// A new Delay coroutine starts every frame while moving.
		StartCoroutine(Delay(i, "osteo"));
	}

	// Travels to the destination index set in the Inspector on the Scan LInesbreast gameObject. 
	public void MoveBreast(int i)
	{
		transform.localPosition = Vector3.MoveTowards (transform.localPosition, breastScannerMovement[i], speed * Time.smoothDeltaTime);
		StartCoroutine(Delay(i, "breast"));
	}

	// Travels to the destination index set in the Inspector on the ScanLine gameObjects. 
	public void MoveScanGuide(int i)
	{		
		transform.localPosition = Vector3.MoveTowards (transform.localPosition, scanGuideMovement [i], speed * Time.smoothDeltaTime);
		StartCoroutine(Delay(i, "scan guide"));
	}

	// Signals the next destination based on the current destination index and size of the array.
	IEnumerator Delay(int i, string type)
	{
		if(type == "scan guide")
		{
			yield return new WaitForSeconds(delaySecs);
			// After delaySecs, steps to the next point once the head has reached this one,
			// wrapping from the last index to 0.
			if (destinationScanGuideIndex == (scanGuideMovement.Length - 1) && transform.localPosition == scanGuideMovement[i])
				destinationScanGuideIndex = 0;
			else if (transform.localPosition == scanGuideMovement [i])
				destinationScanGuideIndex++;
		}
		else if (type == "breast")
		{
			// The breast path switches between index 0 and 1 with no wait.
			if(destinationBreastIndex == (1) && transform.localPosition == breastScannerMovement[i])
				destinationBreastIndex = 0;
			else if(destinationBreastIndex == (0) && transform.localPosition == breastScannerMovement[i])
				destinationBreastIndex = 1;
		}
		else if(type == "osteo")
		{
			// The osteo path advances with no wait, wrapping from the last index to 0.
			if(destinationOsteoIndex == (osteoScannerMovement.Length - 1) && transform.localPosition == osteoScannerMovement[i])
				destinationOsteoIndex = 0;
			else if(transform.localPosition == osteoScannerMovement[i])
				destinationOsteoIndex ++;
		}
	}
}
