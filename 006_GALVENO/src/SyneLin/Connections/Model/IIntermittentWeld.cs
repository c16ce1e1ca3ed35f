using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Weld made of repeated pieces. One period along the edge is WeldLength plus GapLength, so 40
    /// and 60 give pieces every 100.
    /// </summary>
    public interface IIntermittentWeld : IWeld
    {
        /// <summary>
        /// Wheld length of single wel part.
        /// </summary>
        double WeldLength { get; }

        /// <summary>
        /// Gap from spart plate edge, where new single welded part will be started.
        /// </summary>
        double BeginOffset { get; }

        
        /// <summary>
        /// If full weld generate the shortes and the greatest weld length at the end par and part plate edge 
        /// it is correct, but for intermittent weld that is other way. So it is fixed by end offset.
        /// Each new piece of weld is moved by this offset.
        /// </summary>
        double EndOffset { get; }

        /// <summary>
        /// Gap between individual segments
        /// </summary>
        double GapLength { get; }

        /// <summary>
        /// Return segments of weld that create this intermittent weld.
        /// </summary>
        IWeldGeometry GetIntermittentSegments();

    }
}
