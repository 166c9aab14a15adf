using UnityEngine;

/**Scales the line to build the graph along the y axis */
public class YGraphLineLerp : MonoBehaviour {
	Vector3 start;
	Vector3 end;
	public float speed = 1.0f;
	public float smooth= 5.0f;
	float startTime;
	float journeyLength;
	Transform lineScale;
	UISprite rightArrow;
	WMG_Axis_Graph wmgAxis;
	bool createGraph;
	GameObject scatterPlot;
	UISprite uiSprite;
	
	void Awake(){
		// The scene must contain objects named ScatterPlot and TopArrow.
		wmgAxis = GameObject.Find ("ScatterPlot").GetComponent<WMG_Axis_Graph> ();
		uiSprite = GetComponent<UISprite>();
		uiSprite.enabled = false;
		lineScale = GetComponent<Transform> ();
		start = new Vector3(0,0,1); //Ordinarily, the Y end point is 200
		// Grows from zero to 3 by 200. The distance is about 200.02, so at speed 1 the reveal
		// takes about 200 s.
		end = new Vector3 (3, 200, 1);
		rightArrow = GameObject.Find ("TopArrow").GetComponent<UISprite>();
		rightArrow.enabled = false;
	}

	public void startGraph(){
		startTime = Time.time;
		journeyLength = Vector3.Distance (start, end);
		createGraph = true;
		uiSprite.enabled = true;
	}

	void Update(){
		if (createGraph) {
						float distCovered = (Time.time - startTime) * speed; //Get the distance moved
						float fracJourney = distCovered / journeyLength; //Get the fraction of the distance travelled
						lineScale.localScale = Vector3.Lerp (start, end, fracJourney);
						// Once the end is reached, the arrow, ticks and labels are shown again on
						// every later frame.
						if (lineScale.localScale == end) {
								rightArrow.enabled = true; //Shows the arrow at the end of the graph
				wmgAxis.hideXTicks = false; //Shows the ticks along the axes
				wmgAxis.hideYTicks = false;
				wmgAxis.hideXLabels = false;
				wmgAxis.hideYLabels = false;
						}
				}
	}
}
