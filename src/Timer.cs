/*
 * Keeps the remaining time as whole minutes plus fractional seconds and counts it down by scaled
 * frame time while running. It redraws the TextMesh each frame; setTimer starts it, and reaching
 * zero stops it and ends the day once.
 */
using UnityEngine;

/// <summary>
/// The treatment room's day clock. Counts down on its TextMesh as m:ss; at zero the day ends
/// through the scene's DayController.
/// </summary>
public class Timer : MonoBehaviour
{
    public int minutes;
    public float seconds;
    public DayController dayController;
    private bool running;

    public void setTimer(int totalSeconds)
    {
        minutes = totalSeconds / 60;
        // For example, 125 gives 2 minutes and 5 seconds.
        seconds = totalSeconds % 60;
        running = true;
        ShowTime();
    }

    public void AddSeconds(float extraSeconds)
    {
        seconds += extraSeconds;
        // The loop carries whole minutes: 1:30 plus 90 gives 3:00.
        while (seconds >= 60)
        {
            minutes++;
            seconds -= 60;
        }
    }

    void Update()
    {
        if (!running)
        {
            return;
        }
        seconds -= Time.deltaTime;
        // The loop borrows minutes, so 1:00 minus 0.02 gives 0:59.98, and a large delta can borrow
        // more than once.
        while (seconds < 0 && minutes > 0)
        {
            minutes--;
            seconds += 60;
        }
        if (seconds <= 0 && minutes <= 0)
        {
            minutes = 0;
            seconds = 0;
            // Clearing running makes RunEndOfDay run only once.
            running = false;
            dayController.endOfDay = true;
            dayController.RunEndOfDay();
        }
        ShowTime();
    }

    void ShowTime()
    {
        GetComponent<TextMesh>().text = minutes + ":" + ((int)seconds).ToString("00");
    }
}
