using System;
using System.Xml.Serialization;

using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object for RHS-profile cross-section dimension storage.
    /// </summary>
    public class CssDimensionRectangularHollow : ICssDimensionRectangularHollow
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CssDimensionRectangularHollow()
        {
            // Defaults are set here because the deserializer calls this constructor, so absent
            // JSON fields keep these values.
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
        /// Creates a shallow copy of this object.
        /// </summary>
        public object GetShallowCopy()
        {
            // All members are doubles, so this copy shares no state with the source.
            return MemberwiseClone();
        }

        private void Default()
        {
            // All values are in meters: D 50 mm, B 30 mm, t 3 mm, inner radius r1 4 mm.
            D = 0.05; // Default is 50x30x3 mm           
            B = 0.03;
            r1 = 0.004;
            t = 0.003;
            // r2 is derived from r1 + t: 0.004 + 0.003 = 0.007 m. Changing r1 or t afterwards does
            // not update r2.
            r2 = r1 + t;
        }
    }
    
}
