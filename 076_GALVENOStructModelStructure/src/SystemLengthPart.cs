using GALVENO.DataModel;
using System.Linq;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
    /// <summary> 
    /// Part of the system length. 
    /// System length has fixed cross section profile from the start to the end.
    /// In each part there is at least one profile change used in model. 
    /// </summary>
    [BriviDexIgnoreClass]
    public class SystemLengthPart : ElementBase, ISystemLengthPart
    {
        public SystemLengthPart()
        {
            // Both flags start false, so a part is not valid for flexural buckling until a caller
            // sets them.
            IsValidYY = false;
            IsValidZZ = false;
        }

        public IMember1D Member { get; set; }

        /// <summary>
        /// Beginning node on system length
        /// </summary>
        public INodeOnSystemLength BeginNode { get; set; }

        /// <summary>
        /// End node on system length
        /// </summary>
        public INodeOnSystemLength EndNode { get; set; }

        /// <summary>
        /// Length of a part. Parts of memeber with this length use the same cross-section.
        /// </summary>
        public double LengthPart { get; set; }

        /// <summary>
        /// Beginning position od part on beam.
        /// </summary>
        public double BeginPosOnBeam { get; set; }

        /// <summary>
        /// End position of part on beam.
        /// </summary>
        public double EndPosOnBeam { get; set; }

        public double MidlePosition { get; set; }

        /// <summary>
        /// Class with buckling coefficients.
        /// </summary>
        public IBucklingCoefficients BucklingCoefficients { get; set; }

        /// <summary>
        /// The Section is valid for flexural buckling about y (major) axis
        /// </summary>
        public bool IsValidYY { get; set; }

        /// <summary>
        /// The Section is valid for flexural buckling about z (minor) axis
        /// </summary>
        public bool IsValidZZ { get; set; }
    }
}
