using System;

using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object for wide flat plate cross-section dimension storage.
    /// </summary>
    public class CssWideFlatPlateDimension : ICssDimensionWideFlatPlate
    {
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
        /// Creates a shallow copy of this object.
        /// </summary>
        public object GetShallowCopy()
        {
            // Both members are doubles, so the copy is fully independent.
            return MemberwiseClone();
        }
    }
}
