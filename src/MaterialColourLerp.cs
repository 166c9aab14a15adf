using UnityEngine;
using System.Collections;

/// <summary>
/// The scanner's colour: ChangeColour shows it busy for that many seconds, then ready again.
/// </summary>
public class MaterialColourLerp : MonoBehaviour
{
    public Color busyColour = Color.red;
    public Color readyColour = Color.green;

    public void ChangeColour(float seconds)
    {
        StopAllCoroutines();
        StartCoroutine(ShowBusy(seconds));
    }

    IEnumerator ShowBusy(float seconds)
    {
        GetComponent<MeshRenderer>().material.color = busyColour;
        yield return new WaitForSeconds(seconds);
        GetComponent<MeshRenderer>().material.color = readyColour;
    }
}
