using UnityEngine;

/// <summary>
/// The "User Guide" button: a click shows or hides its display.
/// </summary>
public class UserReference : MonoBehaviour
{
    public GameObject userGuideDisplay;

    void OnMouseDown()
    {
        userGuideDisplay.SetActive(!userGuideDisplay.activeSelf);
    }
}
