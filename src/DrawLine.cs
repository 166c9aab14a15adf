/*
 * Draws a two-point screen-space line with Vectrosity from this object toward a target and grows
 * it over time. Start chooses the origin and converts it to screen pixels. The origin is the top
 * or bottom edge of this object's scaled mesh bounds, or its position when it has no MeshFilter.
 * Start then creates the line with both points on that origin and works out the end point from the
 * target. Each frame, Update moves the second point along the straight path until it is within a
 * pixel of the end.
 */
using UnityEngine;
using Vectrosity;

public class DrawLine : MonoBehaviour {

    public VectorLine myLine;
    private Bounds bounds;
    public float speed = 0.5f;
    public string name = "default";
    private float startTime;
    private float journeyLength;

    public Material lineMaterial;
    public Color color;
    public float width;

    private Vector2[] points;
    private Vector2 start;
    private Vector2 end;

    private float scaleX;
    private float scaleY;

    public GameObject target;
    public bool topSide;
    public bool leftSide;
    public bool bottom;

    public bool originPosTop;
    public bool originPosRight;
    
    private Camera camera;
   
	public void Start () {

	    camera = GameObject.Find("Main Camera").GetComponent<Camera>();

        scaleX = transform.localScale.x;
        scaleY = transform.localScale.y;

        if (gameObject.GetComponent<MeshFilter>())
        {
            Mesh mesh = gameObject.GetComponent<MeshFilter>().mesh;
            bounds = mesh.bounds;
            // bounds.extents is half the mesh size in local units, so scaling it gives the offset:
            // extents.y of 0.5 on an object scaled 2 puts the origin one unit above or below
            // transform.position.
            float offsetX = scaleX*bounds.extents.x;
            float offsetY = scaleY* bounds.extents.y;
            if (originPosTop)
            {
                Vector3 worldToViewV3 = camera.WorldToScreenPoint(new Vector3(transform.position.x, transform.position.y + offsetY, transform.position.z));
                start = new Vector2(worldToViewV3.x, worldToViewV3.y);
            }
            else
            {
                Vector3 worldToViewV3 = camera.WorldToScreenPoint(new Vector3(transform.position.x, transform.position.y - offsetY, transform.position.z));
                start = new Vector2(worldToViewV3.x, worldToViewV3.y);
            }
        }
        else
        {
            Vector3 worldToViewV3 = camera.WorldToScreenPoint(new Vector3(transform.position.x, transform.position.y, transform.position.z));
            start = new Vector2(worldToViewV3.x, worldToViewV3.y);
        }

        points = new Vector2[2];

        points[0] = start;
        points[1] = start;

        VectorLine.Destroy(ref myLine);
        myLine = new VectorLine(name, points, color, lineMaterial, width, LineType.Continuous, Joins.Weld); 
        // From here on, points is read from the line's points2. LerpLine writes into this array
        // and passes it back through Resize before each Draw.
        points = myLine.points2;

        end = findEndVector(target);
 
        startTime = Time.time;
        journeyLength = Vector2.Distance(start, end);
	}

    void Update()
    {
        // The int cast truncates, so the line counts as finished once the second point is less
        // than one pixel from the end. When start and end coincide this is false from the first
        // frame, so LerpLine never runs.
        if ((int)Vector2.Distance(points[1], end) != 0)
        {
            LerpLine(points[0], end, 1);
        }
    }

    void LerpLine(Vector2 start, Vector2 end, int arrayPosition)
    {
        // The fraction grows linearly with time. With speed 0.5 and a 100-pixel journey, 20
        // seconds after Start it is 0.1, so the point sits 10 pixels along. Vector2.Lerp clamps at
        // 1, so the point stops on end.
        float distCovered = (Time.time - startTime) * speed;
        float fracJourney = distCovered / journeyLength;
        // Interpolates from the previous array entry rather than the start argument, so
        // arrayPosition must be at least 1. Because points[0] stays fixed, the result depends only
        // on elapsed time.
        points[arrayPosition] = Vector2.Lerp(points[arrayPosition - 1], end, fracJourney);
        myLine.Resize(points);
        myLine.Draw();
    }

    /// <summary>
    /// Requires the target to have a MeshFilter, and overwrites scaleX, scaleY and bounds with the
    /// target's values. Returns the target's top edge if topSide is set, else its left edge if
    /// leftSide is set, else its bottom edge, in screen pixels.
    /// </summary>
    private Vector2 findEndVector(GameObject target)
    {
        Mesh mesh = target.GetComponent<MeshFilter>().mesh;
        scaleX = target.transform.localScale.x;
        scaleY = target.transform.localScale.y;

        bounds = mesh.bounds;

        float offsetX = scaleX*bounds.extents.x;
        float offsetY = scaleY*bounds.extents.y;

        if (topSide)
        {
            Vector3 worldToViewV3 = camera.WorldToScreenPoint(new Vector3(target.transform.position.x, target.transform.position.y + offsetY, target.transform.position.z));
            return new Vector2(worldToViewV3.x, worldToViewV3.y);
        }
        else if (leftSide)
        {
            Vector3 worldToViewV3 = camera.WorldToScreenPoint(new Vector3(target.transform.position.x - offsetX, target.transform.position.y, target.transform.position.z));
            return new Vector2(worldToViewV3.x, worldToViewV3.y);
        }
        else
        {
            Vector3 worldToViewV3 = camera.WorldToScreenPoint(new Vector3(target.transform.position.x, target.transform.position.y - offsetY, target.transform.position.z));
            return new Vector2(worldToViewV3.x, worldToViewV3.y);
        }

    }

}
