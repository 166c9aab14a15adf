/*
 * Grows the attached sprite's local scale from start to end at a constant rate once startGraph is
 * called, then shows the right arrow. Awake hides both sprites, so nothing appears until
 * startGraph runs after Awake.
 */
using UnityEngine;

/* This script uses Vector3.Lerp to lerp the graph line in the student Progress scene
*/

public class GraphLineLerp : MonoBehaviour 
{
	public float speed = 1f;
	public float smooth = 5f;
	
	private Vector3 start;
	private Vector3 end;
	private float startTime;
	private float journeyLength;
	private Transform lineScale;
	private UISprite rightArrow;
	
	private WMG_Grid wmgGrid;
	private WMG_Axis_Graph wmgAxis;
	
	private bool createGraph = false;
	private UISprite uiSprite;
	
	void Awake () 
	{
		uiSprite = GetComponent<UISprite>();
		uiSprite.enabled = false;

		lineScale = GetComponent<Transform>();
		start = new Vector3(0, 0, 1f);
		end = new Vector3(300, 3.1f, 1f);
		rightArrow = GameObject.Find("RightArrow").GetComponent<UISprite>();
		rightArrow.enabled = false;
	}
	
	public void startGraph()
	{
		startTime = Time.time;
		// The distance from (0,0,1) to (300,3.1,1) is about 300.02. With speed 1 the line takes
		// roughly 300 seconds to reach full size.
		journeyLength = Vector3.Distance(start, end);
		createGraph = true;
		uiSprite.enabled = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (createGraph)
		{
			float distanceCovered = (Time.time - startTime) * speed;
			float fractionOfJourney = distanceCovered / journeyLength;
			// Lerp clamps the fraction to 1, so the scale settles exactly on end. That lets the
			// equality test below pass and reveal the arrow.
			lineScale.localScale = Vector3.Lerp(start, end, fractionOfJourney);
			
			if (lineScale.localScale == end)
			{
				rightArrow.enabled = true;
			}
		}
	}
}
