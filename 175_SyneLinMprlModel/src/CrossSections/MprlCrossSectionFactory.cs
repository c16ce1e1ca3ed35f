/*
 * Maps a CssType to a new cross-section object carrying its default geometry and a placeholder
 * name.
 */
using System;
using System.Runtime.CompilerServices;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Factory for creation of cross-section object.
    /// </summary>
    public static class MprlCrossSectionFactory
    {
        /// <summary>
        /// Returns object-instance of specific <see cref="CssType"/>.
        /// </summary>
        /// <param name="shapeType">Enum indicator for shape.</param>
        /// <returns>Created shape object.</returns>
        public static IMprlElement CreateMprlElement(CssType shapeType)
        {
            IMprlElement mprlElement = null;
            // A chain of equality tests; any CssType not listed, such as AllTypes, leaves the
            // result null.
            if (shapeType == CssType.ISection)                
                mprlElement = new CssIProfile();
            else if (shapeType == CssType.Channel)
                mprlElement = new CssChannel();
            else if (shapeType == CssType.Angle)
                mprlElement = new CssAngle();
            else if (shapeType == CssType.CircularTube)
                mprlElement = new CssCircularHollow();
            else if (shapeType == CssType.RectangularTube)
                mprlElement = new CssRectangularHollow();
            else if (shapeType == CssType.SquareTube)
                mprlElement = new CssSquareHollow();
            else if (shapeType == CssType.TSection)
                mprlElement = new CssTSection();
            else if (shapeType == CssType.WideFlatPlate)
                mprlElement = new CssWideFlatPlate();
            else if (shapeType == CssType.CircularBar)
                mprlElement = new CssCircularBar();

            // Only created objects get the placeholder name "---"; callers must handle the null
            // returned for unmatched types.
            if(mprlElement!=null)
                mprlElement.Name = "---";

            return mprlElement;            
        }
    }
}
