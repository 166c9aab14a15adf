/*
 * Slides the camera along x to a fixed position of 26 when Return is pressed, keeping its y and z.
 * Movement records the start time and distance, and Update interpolates each frame at speed units
 * per second.
 */
using UnityEngine;

public class moveCamera : MonoBehaviour
{

    public float speed = 3;
    private float startTime;
    private float journeyLength;
    private float cameraEndPosition = 26;
    private bool moved;
    private Vector3 startPosition;
    private Vector3 endPosition;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            Movement();

        }
        if (moved)
        {
            float distCovered = (Time.time - startTime) * speed;
            // A zero-length journey jumps straight to the end. Lerp clamps at 1, so 6 units at
            // speed 3 takes 2 seconds.
            float fracJourney = journeyLength > 0 ? distCovered / journeyLength : 1f;
            transform.position = Vector3.Lerp(startPosition, endPosition, fracJourney);
            Debug.Log("moved started");
          
        }
    }

    void Movement()
    {
        startTime = Time.time;
        startPosition = transform.position;
        endPosition = new Vector3(cameraEndPosition, transform.position.y, transform.position.z);
        journeyLength = Vector3.Distance(startPosition, endPosition);
        moved = true;
       
    }


}
