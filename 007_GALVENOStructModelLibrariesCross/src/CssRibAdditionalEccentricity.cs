/*
 * Holds a rib's two-dimensional additional eccentricity as a persistent Vector, with the setter
 * marking the object changed through Modify while the constructors do not.
 */
using System;
using System.Windows;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.CrossSection
{
    /// <summary>
    /// additional eccentricity attribute
    /// </summary>
    [Obsolete]
    public class CssRibAdditionalEccentricity : PersistentBase, ICssRibAdditionalEccentricity
    {
        private Vector eccentricity;

        /// <summary>
        /// creates additional eccentricity attribute
        /// </summary>
        public CssRibAdditionalEccentricity() : base()
        {
            // The default Vector is (0, 0), so the eccentricity starts as zero offset.
            eccentricity = new Vector();
        }

        public CssRibAdditionalEccentricity(double x, double y) {
            eccentricity = new Vector(x, y);
        }

        public CssRibAdditionalEccentricity(Vector ecc) {
            eccentricity = new Vector(ecc.X, ecc.Y);
        }

        #region ICssRibAdditionalEccentricity

        public Vector Eccentricity {
            get {
                return eccentricity;
            }
            set {
                eccentricity = value;
                // Called only after the new value is stored, so the change is recorded.
                Modify();
            }
        }


        #endregion

    }
}
