using System;
using System.Xml.Serialization;

using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object for channel cross-section dimension storage.
    /// </summary>
    public class CssDimensionChannel : CssISectionDimension, ICssDimensionChannel
    {       
        /// <summary>
        /// Constructor.
        /// </summary>
        public CssDimensionChannel()
        {
        }

        /// <summary>
        /// Gets or sets the <see cref="CentroidPosition"/> value.
        /// </summary>
        /// <remarks>The value is expected in meters.</remarks>
        public double CentroidPosition { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="Degrees"/> value.
        /// </summary>
        public double Degrees { get; set; }        
    }
}
