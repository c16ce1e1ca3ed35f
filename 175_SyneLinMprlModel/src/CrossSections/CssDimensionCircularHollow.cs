using System;
using System.Xml.Serialization;

using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object for CHS-profile cross-section dimension storage.
    /// </summary>
    public class CssDimensionCircularHollow : ICssDimensionCircularHollow
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CssDimensionCircularHollow()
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
        /// Gets or sets the <see cref="t"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double t { get; set; }

        /// <summary>
        /// Creates a shallow copy of this object.
        /// </summary>
        public object GetShallowCopy()
        {
            // Both members are doubles, so this copy shares no state with the source.
            return this.MemberwiseClone();
        }

        private void Default()
        {
            // Both values are in meters: D = 60.3 mm outside diameter and t = 3 mm wall.
            D = 0.0603;    // Default is CHS 60.3
            t = 0.003;   
        }
    }
}
