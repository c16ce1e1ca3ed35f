using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using System;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Bit flags. EdgeEdge is the sum of PlateEdge and InGap (1 + 2 = 3), so it holds both bits;
    /// test it with HasFlag and not with equality.
    /// </summary>
    [Flags]
    public enum WeldLinePlacemet
    {
        PlateEdge = 1 << 0,
        InGap = 1 << 1,
        EdgeEdge = PlateEdge + InGap,
        TwoSided = 1 << 2,
        CJP = 1 << 3
    }

    /// <summary>
    /// Interface for free weld.
    /// </summary>
    public interface IOpenWeld : IConnectionPart
    {
        /// <summary>
        /// Object with all essential weld lines.
        /// </summary>
        IWeldGeometry Geometry { get; set; }

        /// <summary>
        /// Type of weld.
        /// </summary>
        WeldTypeCode WeldType { get; set; }

        /// <summary>
        /// Material record, which can be defined by user, or generate by automatically.
        /// </summary>
        IOpenWeldMaterial Material { get; set; }

        /// <summary>
        /// Set of two or only one open plates, which are connected by this weld.
        /// </summary>
        IWeldable[] ConnectedParts { get; set; }

        /// <summary>
        /// Weld size in model length units. It is separate from the geometry lines.
        /// </summary>
        double Size { get; set; }

        /// <summary>
        /// Indicates the mode in which placement for the minimal rule is determined.
        /// </summary>
        WeldLinePlacemet Placement { get; set; }

        /// <summary>
        /// Indicates whether user defined weld lines will be used or weld lines will
        /// be generated based on <see cref="Placement"/> mode.
        /// </summary>
        bool UseMPC { get; set; }

    }
}
