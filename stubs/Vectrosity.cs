// Stand-in for the Vectrosity line asset (VectorLine, LineType, Joins) and its VectorGrid sample
// component: they keep a line's points and a grid's size, and draw nothing.
using UnityEngine;

namespace Vectrosity
{
    public enum LineType { Continuous, Discrete }

    public enum Joins { None, Fill, Weld }

    public class VectorLine
    {
        public string name;
        public Vector2[] points2;
        public Color color;
        public float lineWidth;
        public bool active = true;

        public VectorLine(string name, Vector2[] points, Color color, Material material, float width, LineType lineType, Joins joins)
        {
            this.name = name;
            points2 = points;
            this.color = color;
            lineWidth = width;
        }

        public void Resize(Vector2[] newPoints) { points2 = newPoints; }
        public void Draw() { }

        public static void Destroy(ref VectorLine line)
        {
            if (line != null) line.active = false;
            line = null;
        }
    }
}

/// <summary>The Vectrosity sample grid: its size in cells; InitGrid would redraw it.</summary>
public class VectorGrid : MonoBehaviour
{
    public int m_GridWidth = 1;
    public int m_GridHeight = 1;
    public void InitGrid() { }
}
