/// <summary>
/// Display settings read by grid, roboGui and transparency: whether the robo GUI shows, and its
/// opacity.
/// </summary>
public static class sliders
{
    public static bool roboGui;
    public static float opacity = 1f;
}
