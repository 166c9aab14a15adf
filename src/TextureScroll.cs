using UnityEngine;

/// <summary>
/// Moves the texture offset upward at scrollSpeed units per second, adding to the starting value of
/// offset.
/// </summary>
public class TextureScroll : MonoBehaviour
{
    public float scrollSpeed;
    public float offset;

    Material _material;

    // Use this for initialization
    void Awake()
    {

        // Reading renderer.material gives this renderer its own material instance, so other
        // objects are not affected.
        _material = renderer.material;

    }

    // Update is called once per frame
    void Update()
    {
        offset = offset + scrollSpeed * Time.deltaTime;
            _material.mainTextureOffset = new Vector2(0, offset);
    }
}
