/*
 * Steers a scanner object toward the mouse at the player's scanner speed, with the screen axes
 * swapped on one level. While locked or while a menu is open, it parks the object at a fixed spot
 * and shows the cursor. Otherwise the object's position decides whether the aim object or the
 * system cursor is shown.
 */
using UnityEngine;

public class LaserMovement : MonoBehaviour
{
    float speed;
    Vector2 targetPos;
    public GameObject aim;
    public bool locked = false;
    public bool reverse;
    public MaterialColourLerp lerpColour;
    private PlayerStats playerStats;

    void Awake()
    {
        // Looked up in Awake because Start reads scannerSpeed and level from it.
        playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
    }

    void Start()
    {
        targetPos = transform.position;
        speed = playerStats.scannerSpeed;
        // Nothing in this class clears locked, so from here on Update only parks the object until
        // locked is cleared.
        locked = true;
        reverse = (playerStats.level == CoreValues.ValueManager.GetLevelRoboGUIReversed);
    }

    void Update()
    {
        if (locked || CoreValues.ValueManager.MenuOpen)
        {
            transform.position = new Vector3(-0.5f, 1.5f, 0);
            Screen.showCursor = true;
            return;
        }
        else
        {
            Screen.showCursor = false;
            if (!reverse)
            {
                targetPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            }
            else
            {
                targetPos = new Vector2(Input.mousePosition.y, Input.mousePosition.x);
            }
            // The Vector2 is widened with z = 0 for ScreenToWorldPoint, and the result is narrowed
            // back to x and y.
            targetPos = Camera.main.ScreenToWorldPoint(targetPos);
            transform.position = Vector2.MoveTowards(transform.position, targetPos, speed * Time.deltaTime);

            // Branch order matters: (1.0, 1.2) shows the aim, (3.0, 1.2) shows the cursor instead,
            // and (2.2, 1.2) falls through with both hidden.
            if (transform.position.y > 0.8f && transform.position.x < 2.0f)
            {
                Screen.showCursor = false;
                aim.SetActive(true);
                return;
            }
            else if (transform.position.y > 1f && transform.position.x > 2.5f)
            {
                Screen.showCursor = true;
                aim.SetActive(false);
                return;
            }
            else
            {
                Screen.showCursor = false;
                aim.SetActive(false);
            }
        }
    }
}
