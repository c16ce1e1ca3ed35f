using System.Runtime.InteropServices;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// An edge of the outline of a section (the edge a bar's cover is measured from).
    /// </summary>
    public interface IEdge
    {
    }

    /// <summary>
    /// A 2D polyline as COM clients of the section creators get it.
    /// </summary>
    [ComVisible(true)]
    public interface IPolyLine2DCom
    {
    }
}
