using System;
using System.Xml.Serialization;

using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object for SHS-profile cross-section dimension storage.
    /// </summary>
    public class CssDimensionSquareHollow : ICssDimensionSquareHollow
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CssDimensionSquareHollow()
        {
            // Defaults are set here because deserialization calls this constructor, so absent JSON
            // fields keep these values.
            Default();
        }

        /// <summary>
        /// Gets or sets the <see cref="D"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double D { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="B"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double B { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="t"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double t { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="r1"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double r1 { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="r2"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double r2 { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="d"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double d { get; set; }

        /// <summary>
        /// Creates a shallow copy of this object.
        /// </summary>
        public object GetShallowCopy()
        {
            // All members are doubles, so this copy shares no state with the source.
            return MemberwiseClone();
        }

        private void Default()
        {
            // All values are in meters: 50 x 50 x 3 mm with r1 = 4 mm. Default does not set d, so
            // d stays 0.
            D = 0.05; // Default is 50x50x3 mm           
            B = 0.05;
            r1 = 0.004;
            t = 0.003;
            // r2 = r1 + t = 0.004 + 0.003 = 0.007 m. This is set once and is not kept in step with
            // later changes.
            r2 = r1 + t;
        }
    }
    
}
