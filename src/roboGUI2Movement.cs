/*
 * Hides the cursor and moves this object toward the mouse's world position each frame.
 */
using UnityEngine;

public class roboGUI2Movement : MonoBehaviour
{
    Vector2 targetPos;
    GameObject aim;

    public float speed = 40f;

    // Use this for initialization
    void Awake()
    {
        targetPos = transform.position;
        Screen.showCursor = false;
    }

    // Update is called once per frame
    void Update()
    {
        targetPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        targetPos = Camera.main.ScreenToWorldPoint(targetPos);
        // MoveTowards covers at most speed times the frame time and stops exactly on the target.
        transform.position = (Vector2.MoveTowards(transform.position, targetPos, speed * Time.deltaTime));
    }
}
