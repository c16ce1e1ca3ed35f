using System;

using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object for T-profile cross-section dimension storage.
    /// </summary>
    public class CssTSectionDimension : CssISectionDimension
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CssTSectionDimension()
        {
            // The base constructor has already run its own Default, so this second pass only
            // overwrites the five fields below.
            Default();
        }
        
        /// <summary>Gets the default values in meters.</summary>
        protected new void Default()
        {
            // These values equal the I-section defaults. tapperF = 0 and r1 = 0.0001 are inherited
            // from the base Default.
            B = 0.46;
            D = 0.80;
            tf = 0.05;
            tw = 0.04;
            rw = 0.05;
        }
    }
    
}
