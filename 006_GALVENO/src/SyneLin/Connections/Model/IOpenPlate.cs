using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Plate defined by contour. The line must be any closed shape
    /// </summary>
    public interface IOpenPlate : IConnectionPart, IWeldable
    {
        /// <summary>
        /// Original contour as defined by user.
        /// </summary>
        IRegion3D OriginalGeometry { get; }

        /// <summary>
        /// Current model contour, where are removed all holes inside and cutouts that intersects.
        /// </summary>
        IRegion3D Geometry { get; }

        /// <summary>
        /// Local coordinate system.
        /// Work Plane is in XY, and Z is up.
        /// </summary>
        IMatrix44 LCS { get; }

        /// <summary>
        /// Role of the plate within the connection. It can be set, while the contours and LCS are
        /// read-only.
        /// </summary>
        ConnectionPartType PartType { get; set; }
    }
}
