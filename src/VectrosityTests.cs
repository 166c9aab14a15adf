using UnityEngine;
using Vectrosity;

/**Script attached to dotted lines as part of tool tips to scroll in a a point - lerp to end */
public class VectrosityTests : MonoBehaviour {
	public VectorLine myLine;
	Bounds bounds;
	public float speed = 0.5f;
	float scaleX;
	float scaleY;
	Vector2 vect1;
	Vector2 vect2;
	Vector2 vect3;
	Vector2 vect4;
	Vector2 vect5;
	Vector2 vect6;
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
		// Five points trace the rectangle and return to the first corner.
		points = new Vector2[5]; //5 points in a line

		Camera camera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		Mesh mesh = GetComponent< MeshFilter >().mesh; //Get the mesh of the game object the script is attached to
		
		scaleX = transform.localScale.x;
		scaleY = transform.localScale.y;
		
		bounds = mesh.bounds; //Find the dimensions of the mesh
		float width = scaleX * bounds.extents.x;
		float height = scaleY * bounds.extents.y;
		
		Vector3 vect1 = camera.WorldToScreenPoint( new Vector3(transform.position.x, transform.position.y, transform.position.z));
		// The corners in order are top-left, top-right, bottom-right and bottom-left.
		Vector3 vect2 = camera.WorldToScreenPoint( new Vector3(transform.position.x - width, transform.position.y + height, transform.position.z));
		Vector3 vect3 = camera.WorldToScreenPoint(new Vector3( transform.position.x + width, transform.position.y + height, transform.position.z));
		Vector3 vect4 = camera.WorldToScreenPoint( new Vector3(transform.position.x + width, transform.position.y - height, transform.position.z));
		Vector3 vect5 = camera.WorldToScreenPoint( new Vector3(transform.position.x - width, transform.position.y - height, transform.position.z));
		Vector3 vect6 = vect2;


		// The implicit Vector3 to Vector2 conversion drops z.
		this.vect2 = vect2;
		this.vect3 = new Vector2(vect3.x, vect3.y);
		this.vect4 = new Vector2(vect4.x, vect4.y);
		this.vect5 = new Vector2(vect5.x, vect5.y);
		this.vect6 = new Vector2(vect6.x, vect6.y);
		

		if (lerp) { //Lerp system

			// All points start collapsed at top-left, and Update unfolds them.
			points [0] = new Vector2 (this.vect2.x, this.vect2.y);
			points [1] = new Vector2 (this.vect2.x, this.vect2.y);
			points [2] = new Vector2 (this.vect2.x, this.vect2.y);
			points [3] = new Vector2 (this.vect2.x, this.vect2.y);
			points [4] = new Vector2 (this.vect2.x, this.vect2.y);
		
			VectorLine.Destroy(ref myLine);
			myLine = new VectorLine (name, points, color, lineMaterial, this.width, LineType.Continuous, Joins.Weld);
		} else { //DrawLine system

			points [0] = new Vector2 (this.vect2.x, this.vect2.y);
			points [1] = new Vector2 (this.vect3.x, this.vect3.y);
			points [2] = new Vector2 (this.vect4.x, this.vect4.y);
			points [3] = new Vector2 (this.vect5.x, this.vect5.y);
			points [4] = new Vector2 (this.vect2.x, this.vect2.y);
			
			VectorLine.Destroy(ref myLine);
			myLine = new VectorLine (name, points, color, lineMaterial, this.width, LineType.Continuous, Joins.Weld);
			
			myLine.Draw ();
		}
		
		points = myLine.points2;
		
		startTime = Time.time;
		// The top edge length sets the shared fraction, so a side of a different length moves at a
		// different pixel speed.
		journeyLength = Vector2.Distance(points[0], this.vect3);
	}

	private void Update () {
		// Only point 1 reaching top-right is tested, truncated to whole pixels.
		if ((int)Vector2.Distance (points[1], this.vect3) != 0 && lerp) { //Lerp all the vector points to create the vector line 
			LerpLine(points[1], this.vect3, 1);
			LerpLine(points[2], this.vect4, 2);
			LerpLine(points[3], this.vect5, 3);
			LerpLine(points[4], this.vect6, 4);
			this.GetComponent<MeshRenderer> ().enabled = true; 
		}
		if (points [4] == vect6) {
			complete = true;
		}
	}

	private void LerpLine(Vector2 start, Vector2 end, int arrayPosition){
		float distCovered = (Time.time - startTime) * speed; //Get the distance moved
		float fracJourney = distCovered / journeyLength; //Get the fraction of the distance travelled
		
		// Each point lerps from the previous point as updated this frame, so the later corners
		// trail behind.
		points [arrayPosition] = Vector2.Lerp(points[arrayPosition-1], end, fracJourney);
		
		myLine.Resize (points); 
		myLine.Draw ();
	}
}
