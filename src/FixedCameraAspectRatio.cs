using UnityEngine;

public class FixedCameraAspectRatio : MonoBehaviour
{
	public float scaleHeight;
	public bool wide;

	/// <summary>
	/// The ratio is chosen once in Awake; call SwitchToWide or SwitchTo169 later to change it.
	/// </summary>
	void Awake()
	{
	    if (!wide)
	    {
            SwitchTo169();
	    }
	    else
	    {
            SwitchToWide();
	    }
	}

	public void SwitchToWide()
	{
		// set the desired aspect ratio (hard-coded for 16:10)
		float targetaspect = 16.0f/10.0f;
 
		// determine the game window's current aspect ratio
		float windowaspect = (float)Screen.width / (float)Screen.height;
 
		// current viewport height should be scaled by this amount
		scaleHeight = windowaspect / targetaspect;
 
		// obtain camera component so we can modify its viewport
		Camera camera = GetComponent<Camera>();
 
		// if scaled height is less than current height, add letterbox
		if (scaleHeight < 1.0f)
		{  
			// Example: a 4:3 window gives scaleHeight 0.75, so the viewport is 75% high, centred
			// with y 0.125.
			Rect rect = camera.rect;
 
			rect.width = 1.0f;
			rect.height = scaleHeight;
			rect.x = 0;
			rect.y = (1.0f - scaleHeight) / 2.0f;
 
			camera.rect = rect;
		}
		else // add pillarbox
		{
			// Example: a 21:9 window gives scaleHeight 1.3125, so width is about 0.76, centred
			// with x about 0.12.
			float scalewidth = 1.0f / scaleHeight;
 
			Rect rect = camera.rect;
 
			rect.width = scalewidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scalewidth) / 2.0f;
			rect.y = 0;
 
			camera.rect = rect;
		}
	}

    public void SwitchTo169()
    {
        // set the desired aspect ratio (the values in this example are
        // hard-coded for 16:9, but you could make them into public
        // variables instead so you can set them at design time)
        float targetaspect = 16.0f / 9.0f;

        // determine the game window's current aspect ratio
        float windowaspect = (float)Screen.width / (float)Screen.height;

        // current viewport height should be scaled by this amount
        scaleHeight = windowaspect / targetaspect;

        // obtain camera component so we can modify its viewport
        Camera camera = GetComponent<Camera>();

        // if scaled height is less than current height, add letterbox
        if (scaleHeight < 1.0f)
        {
            Rect rect = camera.rect;

            rect.width = 1.0f;
            rect.height = scaleHeight;
            rect.x = 0;
            rect.y = (1.0f - scaleHeight) / 2.0f;

            camera.rect = rect;
        }
        else // add pillarbox
        {
            // The same as the wide case but for 16:9; at exactly 16:9 scaleHeight is 1 and the
            // rect fills the screen.
            float scalewidth = 1.0f / scaleHeight;

            Rect rect = camera.rect;

            rect.width = scalewidth;
            rect.height = 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;

            camera.rect = rect;
        }
    }
}
