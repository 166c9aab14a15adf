/*
 * Outlines this object's mesh bounds with a five-point Vectrosity line in screen space, closing
 * back at the top-left corner. With lerp set, Start stacks all points on the top-left corner and
 * Update grows the outline edge by edge; otherwise the full rectangle is drawn at once. Start is
 * public and rebuilds the line on each call, so another component can run it again.
 */
using UnityEngine;
using Vectrosity;

/**Script attached to dotted lines as part of tool tips to scroll in a a point - lerp to end */
public class VectrosityTests : MonoBehaviour {
	public VectorLine myLine;
	Bounds bounds;
	public float speed = 0.5f;
	float scaleX;
	float scaleY;
	Vector2 centre;
	Vector2 topLeft;
	Vector2 topRight;
	Vector2 bottomRight;
	Vector2 bottomLeft;
	Vector2 closingCorner;
	public float startTime;
	public float journeyLength;
	public Material lineMaterial;
	public Color color;
	public float width;
	Vector2[] points;
	public bool lerp = true;
	bool complete;
	public bool storeVectors;
	public string name = "default";
	
	public void Start () { //runs once
		points = new Vector2[5]; //5 points in a line

		Camera camera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		Mesh mesh = GetComponent< MeshFilter >().mesh; //Get the mesh of the game object the script is attached to
		
		scaleX = transform.localScale.x;
		scaleY = transform.localScale.y;
		
		bounds = mesh.bounds; //Find the dimensions of the mesh
		// Local half-extents times local scale give half the object's size; this.width used below
		// is the line thickness instead.
		float width = scaleX * bounds.extents.x;
		float height = scaleY * bounds.extents.y;
		
		Vector3 centre = camera.WorldToScreenPoint( new Vector3(transform.position.x, transform.position.y, transform.position.z));
		Vector3 topLeft = camera.WorldToScreenPoint( new Vector3(transform.position.x - width, transform.position.y + height, transform.position.z));
		Vector3 topRight = camera.WorldToScreenPoint(new Vector3( transform.position.x + width, transform.position.y + height, transform.position.z));
		Vector3 bottomRight = camera.WorldToScreenPoint( new Vector3(transform.position.x + width, transform.position.y - height, transform.position.z));
		Vector3 bottomLeft = camera.WorldToScreenPoint( new Vector3(transform.position.x - width, transform.position.y - height, transform.position.z));
		// The fifth point returns to the first corner so the outline closes.
		Vector3 closingCorner = topLeft;


		this.topLeft = topLeft;
		this.topRight = new Vector2(topRight.x, topRight.y);
		this.bottomRight = new Vector2(bottomRight.x, bottomRight.y);
		this.bottomLeft = new Vector2(bottomLeft.x, bottomLeft.y);
		this.closingCorner = new Vector2(closingCorner.x, closingCorner.y);
		

		if (lerp) { //Lerp system

			points [0] = new Vector2 (this.topLeft.x, this.topLeft.y);
			points [1] = new Vector2 (this.topLeft.x, this.topLeft.y);
			points [2] = new Vector2 (this.topLeft.x, this.topLeft.y);
			points [3] = new Vector2 (this.topLeft.x, this.topLeft.y);
			points [4] = new Vector2 (this.topLeft.x, this.topLeft.y);
		
			// Destroys any line from an earlier Start call before making a new one.
			VectorLine.Destroy(ref myLine);
			myLine = new VectorLine (name, points, color, lineMaterial, this.width, LineType.Continuous, Joins.Weld);
		} else { //DrawLine system

			points [0] = new Vector2 (this.topLeft.x, this.topLeft.y);
			points [1] = new Vector2 (this.topRight.x, this.topRight.y);
			points [2] = new Vector2 (this.bottomRight.x, this.bottomRight.y);
			points [3] = new Vector2 (this.bottomLeft.x, this.bottomLeft.y);
			points [4] = new Vector2 (this.topLeft.x, this.topLeft.y);
			
			VectorLine.Destroy(ref myLine);
			myLine = new VectorLine (name, points, color, lineMaterial, this.width, LineType.Continuous, Joins.Weld);
			
			myLine.Draw ();
		}
		
		// From here points is the line's own array, so writes in LerpLine move the drawn line.
		points = myLine.points2;
		
		startTime = Time.time;
		// Every segment uses this top-edge length, so every point reaches its corner when the
		// fraction reaches 1; e.g. a 200 px top edge at speed 100 takes 2 s.
		journeyLength = Vector2.Distance(points[0], this.topRight);
	}

	private void Update () {
		// The int cast treats points within 1 px of topRight as arrived, which ends the lerp.
		if ((int)Vector2.Distance (points[1], this.topRight) != 0 && lerp) { //Lerp all the vector points to create the vector line 
			LerpLine(points[1], this.topRight, 1);
			LerpLine(points[2], this.bottomRight, 2);
			LerpLine(points[3], this.bottomLeft, 3);
			LerpLine(points[4], this.closingCorner, 4);
			this.GetComponent<MeshRenderer> ().enabled = true; 
		}
		if (points [4] == closingCorner) {
			complete = true;
		}
	}

	private void LerpLine(Vector2 start, Vector2 end, int arrayPosition){
		float distCovered = (Time.time - startTime) * speed; //Get the distance moved
		float fracJourney = distCovered / journeyLength; //Get the fraction of the distance travelled
		
		// Lerps from the just-updated previous point, so each point chases the one before it
		// toward its own corner.
		points [arrayPosition] = Vector2.Lerp(points[arrayPosition-1], end, fracJourney);
		
		myLine.Resize (points); 
		myLine.Draw ();
	}
}
