using GALVENO.Common;
using GALVENO.Geometry2D;
using CI.Math;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    /// <summary>
    /// Anchorage geometry of shear links in one cross-section. Unset optional dimensions stay null
    /// rather than zero, so a real zero can be told apart from a missing value.
    /// </summary>
    public class StirrupAnchorageLenghts
    {
        /// <summary>
        /// Intersection is not set here and keeps the default point (0,0).
        /// </summary>
        public StirrupAnchorageLenghts()
        {
            Cover = null;
            ClearDistance = null;
            Angle = null;
            // NaN marks the length as not yet computed; any arithmetic with it stays NaN, so test
            // with double.IsNaN.
            AnchorageLength = double.NaN;
        }

        #region Dimensions
        /// <summary>
        /// [mm]
        /// </summary>
        public double? Cover { get; set; }
        /// <summary>
        /// [mm]
        /// </summary>
        public double? ClearDistance { get; set; }
        /// <summary>
        /// The value should be in radians [Rad]
        /// </summary>
        public double? Angle { get; set; }
        /// <summary>
        /// The intersection of the line that passes through the centre of the stirrups and the xi axis.
        /// </summary>
        public System.Windows.Point Intersection{ get; set; }

        /// <summary>
        /// The stirrup anchorage length [mm]
        /// </summary>
        public double AnchorageLength { get; set; }
        #endregion
    }
}
