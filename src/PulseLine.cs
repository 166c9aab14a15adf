using UnityEngine;
using Vectrosity;

/**Script attached to dotted lines that are continuously scrollings. Lerp used to move points of a vector line from start to end */

public class PulseLine : MonoBehaviour {
	public VectorLine myLine;
	Bounds bounds;
	public float speed = 0.5f;
	float startTime;
	float journeyLength;
	public Material lineMaterial;
	public Color color;
	public float width;
	Vector2[] points;
	Vector2 start;
	Vector2 end;
	float scaleX;
	float scaleY;
	public bool pulse = true;
	public GameObject target;
	public bool topSide;
	public bool leftSide;
	public bool bottom;
	public string name = "default";

	Camera camera;
	
	/// <summary>
	/// Public so ReActivateVectorLines can run it again. Each call replaces the VectorLine with a new one.
	/// </summary>
	public void Start () { //runs once

		camera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		Mesh mesh = GetComponent< MeshFilter >().mesh; //Get the mesh of the game object the script is attached to
		
		scaleX = transform.localScale.x;
		scaleY = transform.localScale.y;
		
		bounds = mesh.bounds; //Find the dimensions of the mesh
		// Extents are half-sizes, so scaling them gives half the width and height. For example,
		// extents.y 0.5 at scale 4 gives 2 world units.
		float width = scaleX * bounds.extents.x;
		float height = scaleY * bounds.extents.y;
		
		// The line starts at the bottom-centre edge of this mesh, converted to screen pixels.
		Vector3 startPoint = camera.WorldToScreenPoint( new Vector3(transform.position.x, transform.position.y - (height), transform.position.z));
		
		start = new Vector2(startPoint.x, startPoint.y);
		// Both points start equal, so the line has zero length until Update grows it.
		points = new Vector2[2]; //Two points in the vector line
		points[0] = start;
		points[1] = start;
		
		VectorLine.Destroy(ref myLine);
		myLine = new VectorLine(name, points, color, lineMaterial, this.width, LineType.Continuous, Joins.Weld);
		
		// Later edits go to the line's own point array, which is what Resize and Draw read.
		points = myLine.points2;

		end = findEndVector (target);
		
		startTime = Time.time;
		// The length is in pixels, so speed is in pixels per second. For example, 200 px at speed
		// 0.5 takes 400 s.
		journeyLength = Vector2.Distance(start, end);
	}

	private void Update () {
		// The distance is truncated to an int, so any gap under one pixel counts as arrived.
		if ((int)Vector2.Distance (points[1], end) != 0) { //Lerp to end
			LerpLine(points[0], end, 1);
		}
		// On arrival with pulse set, the end point snaps back to start and timing restarts, giving
		// the repeated scroll. Without pulse the finished line stays drawn.
		if ((int)Vector2.Distance (points[1], end) == 0 && pulse) {
			startTime = Time.time;
			journeyLength = Vector2.Distance(start, end);

			points [1] = start;
			myLine.Resize(points);
		}
	}

	private void LerpLine(Vector2 start, Vector2 end, int arrayPosition){
		float distCovered = (Time.time - startTime) * speed; //Get the distance moved
		float fracJourney = distCovered / journeyLength; //Get the fraction of the distance travelled

		// Interpolates from the previous point. For index 1 that is the fixed start point.
		points [arrayPosition] = Vector2.Lerp(points[arrayPosition-1], end, fracJourney);

		myLine.Resize (points); 
		myLine.Draw ();
	}

	/// <summary>
	/// topSide, leftSide and bottom are checked in that order and the first true one wins. With
	/// none set, the end is the middle of the right edge.
	/// </summary>
	Vector2 findEndVector(GameObject target){ //Find the vector2 at the specified point on the target object
		Mesh mesh = target.GetComponent< MeshFilter >().mesh;

		// Overwrites the scaleX, scaleY and bounds fields with the target's values.
		scaleX = target.transform.localScale.x;
		scaleY = target.transform.localScale.y;
		
		bounds = mesh.bounds;
		float width = scaleX * bounds.extents.x;
		float height = scaleY * bounds.extents.y;
		
		if(topSide){
			Vector3 topPoint = camera.WorldToScreenPoint( new Vector3(target.transform.position.x, (target.transform.position.y + height), target.transform.position.z));
			return new Vector2(topPoint.x, topPoint.y);
		}
		
		if(leftSide){
			
			Vector3 leftPoint = camera.WorldToScreenPoint( new Vector3(target.transform.position.x - width, target.transform.position.y, target.transform.position.z));
			return new Vector2(leftPoint.x, leftPoint.y);
		}
		
		if(bottom){
			Vector3 bottomPoint = camera.WorldToScreenPoint( new Vector3(target.transform.position.x, target.transform.position.y - height, target.transform.position.z));
			return new Vector2(bottomPoint.x, bottomPoint.y);
			
		}
		
		Vector3 rightPoint = camera.WorldToScreenPoint(new Vector3(target.transform.position.x + width, target.transform.position.y, target.transform.position.z));
		return new Vector2(rightPoint.x, rightPoint.y);
	}
}
