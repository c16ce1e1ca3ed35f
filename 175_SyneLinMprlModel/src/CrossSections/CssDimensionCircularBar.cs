using System;
using System.Xml.Serialization;

using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object for circular bar cross-section dimension storage.
    /// </summary>
    public class CssDimensionCircularBar : ICssDimensionCircularBar
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CssDimensionCircularBar()
        {
            // Defaults are set here because the JSON deserializer uses this constructor, so
            // properties missing from the input keep these values.
            Default();
        }

        /// <summary>
        /// Gets or sets the <see cref="D"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double D { get; set; }

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        public object Copy()
        {
            // All members are doubles, so a memberwise copy is fully independent of the source.
            return MemberwiseClone();
        }

        private void Default()
        {
            // Value in meters: 0.060 m is 60 mm.
            D = 0.060; // Default is 60 mm
        }

        /// <summary>
        /// Creates a shallow copy of this object.
        /// </summary>
        public object GetShallowCopy()
        {
            return MemberwiseClone();
        }
    }
    
}
