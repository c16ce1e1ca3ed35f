/*
 * Holds one DXF output item: its layer name, entity type, 2D polyline geometry and color.
 */
using System.Windows.Media;
using GALVENO.Geometry2D;
using static GALVENO.SceneDrw2D.Scene2D;


namespace SyneLin.LibraryDxf
{
    public class DxfItem
    {
        public string Layer { get; set; }

        public DxfEntityType Type { get; set; }

        public IPolyLine2D Geometry { get; set; }

        public Color Color { get; set; }
    }
}
