// Stand-in for the Graph Maker asset (WMG_Series, WMG_Axis_Graph, WMG_Grid): a series keeps its
// points and colour, the axis graph its tick and label flags. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class WMG_Series : MonoBehaviour
{
    public List<Vector2> pointValues = new List<Vector2>();
    public Color pointColor = Color.white;
    public Color shownPointColor = Color.white;

    public void UpdatePointColor() { shownPointColor = pointColor; }
    /// <summary>Would redraw the points; the host shows pointValues itself.</summary>
    public void CreateOrDeleteSpritesBasedOnPointValues() { }
}

public class WMG_Axis_Graph : MonoBehaviour
{
    public bool hideXTicks, hideYTicks, hideXLabels, hideYLabels;
}

public class WMG_Grid : MonoBehaviour
{
}
