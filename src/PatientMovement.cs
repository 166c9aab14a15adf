/*
 * Slides the object horizontally between offScreen and onScreen at a constant speed. Movement
 * fixes the start time and end points and sets moved, and Update then lerps toward the end point
 * each frame.
 */
using CoreValues;
using UnityEngine;

public class PatientMovement : MonoBehaviour
{
    public float offScreen = -11.0f;
    public float onScreen = -2.2f;
    public float speed = 3.0f;

    private Vector2 endPosition;
    private Vector2 startPosition;

    float startTime;
    float journeyLength;

    public bool moved = false;

    public void Movement()
    {
        startTime = Time.time;

        if (transform.position.x == offScreen)
        {
            startPosition = transform.position;
            endPosition = new Vector2(onScreen, transform.position.y);
 

        }
        else
        {
            
            startPosition = transform.position;
            endPosition = new Vector2(offScreen, transform.position.y);

        }
        journeyLength = Vector2.Distance(startPosition, endPosition);

        moved = true;

    }

    private void Update()
    {
        float distCovered = (Time.time - startTime) * speed;

        // With the defaults a slide covers 8.8 units at 3 per second, about 2.9 seconds.
        // Vector2.Lerp clamps the fraction at 1, so the object then stays at the end.
        float fracJourney = distCovered / journeyLength;

        if (moved == true)
        {
            transform.position = Vector2.Lerp(startPosition, endPosition, fracJourney);
        }
    }
}
