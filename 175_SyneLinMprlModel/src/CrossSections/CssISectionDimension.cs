using System;

using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object for I-profile cross-section dimension storage.
    /// </summary>
    public class CssISectionDimension : ICssDimensionISection
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CssISectionDimension()
        {
            // The base-class default runs here, before any derived constructor body.
            // CssTSectionDimension relies on this for the fields it does not reset.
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
        /// Gets or sets the <see cref="tw"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double tw { get; set; }
        
        /// <summary>
        /// Gets or sets the <see cref="tf"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double tf { get; set; }
        
        /// <summary>
        /// Gets or sets the <see cref="rw"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double rw { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="tapperF"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double tapperF { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="r1"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double r1 { get; set; }

        /// <inheritdoc/>
        public object GetShallowCopy()
        {
            // All members are doubles, so the shallow copy is fully independent.
            return this.MemberwiseClone();
        }

        /// <summary>Gets the default values in meters.</summary>
        protected void Default()
        {
            // All values are in meters, e.g. B = 460 mm, D = 800 mm, tf = 50 mm, tw = 40 mm.
            B = 0.46;
            D = 0.80;
            tf = 0.05;
            tw = 0.04;
            rw = 0.05;
            // A taper of zero means parallel flanges. r1 is a small nonzero radius of 0.1 mm.
            tapperF = 0;
            r1 = 0.0001;
        }
    }
    
}
