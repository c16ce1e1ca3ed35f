using GALVENO.Geometry3D;
using SyneLin.OpenModel.Model;
using System.Text.Json.Serialization;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Interface for the full weld geometry
    /// </summary>
    public interface IWeldGeometry
    {
        /// <summary>
        /// Essential weld lines. Line2 may be used for the second side of a two-sided weld.
        /// </summary>
        IPolyLine3D Line1 { get; set; }
        IPolyLine3D Line2 { get; set; }
        /// <summary>
        /// Plate edge segment that the weld lines relate to.
        /// </summary>
        ISegment3D RelatedPltEdge { get; set; }
    }
}
