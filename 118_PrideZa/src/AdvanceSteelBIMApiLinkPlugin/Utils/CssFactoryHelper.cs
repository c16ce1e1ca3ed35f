/*
 * Translates Advance Steel profile types into parametric cross sections: each Read method pulls
 * geometric values from a ProfileType by common-data key, passes each through MilimetersToMeters,
 * and hands them to the matching CrossSectionFactoryHelper Fill method, which fills the supplied
 * CrossSectionByParameters. The methods share no state and can be called in any order, and each
 * passes only the css object it was given. Most shapes pass the read values straight through. The
 * T-section and cold-formed readers first replace zero radii or thicknesses with fallbacks, and
 * the T-section reader also caps its radii.
 */
using PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi.Library;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Utils;
using Autodesk.AdvanceSteel.Profiles;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Utils
{
    internal static class CssFactoryHelper
    {
        /// <summary>
        /// Read cross section I
        /// </summary>
        public static void ReadRolledI(ProfileType profile, CrossSectionByParameters css)
        {
            // The key-to-variable mapping here decides which dimension each factory argument
            // receives, so changing a key changes the shape that is filled.
            double tw = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();
            double bf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_b).MilimetersToMeters();
            double tf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_tf).MilimetersToMeters();
            double h = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_ht).MilimetersToMeters();
            double rFillet_1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r1).MilimetersToMeters();
            double rFillet_2 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r2).MilimetersToMeters();
            // The r1 and r2 values go in as the two fillet radii, with 0 passed in the slot
            // between them.
            CrossSectionFactoryHelper.FillRolledI(css, tw, bf, tf, h, rFillet_1, 0, rFillet_2);
        }

        /// <summary>
        /// Read cross section T
        /// </summary>
        public static void ReadRolledT(ProfileType profile, CrossSectionByParameters css)
        {
            double tw = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();
            double bf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_b).MilimetersToMeters();
            double tf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_tf).MilimetersToMeters();
            double h = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_ht).MilimetersToMeters();
            double bgTypical_d = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r1).MilimetersToMeters();
            double rFillet_1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r).MilimetersToMeters();
            double legEnd = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r2).MilimetersToMeters();
            // Any of the three radius values that IsZero reports as zero falls back to a tenth of
            // the flange thickness, e.g. tf = 0.02 gives 0.002.
            bgTypical_d = bgTypical_d.IsZero() ? tf / 10 : bgTypical_d;
            rFillet_1 = rFillet_1.IsZero() ? tf / 10 : rFillet_1;
            legEnd = legEnd.IsZero() ? tf / 10 : legEnd;
            // All three are then capped at the same tenth of tf; with tf = 0.02 a read radius of
            // 0.005 is cut to 0.002, while 0.001 is kept.
            double rMax = tf * 0.1;
            if (rFillet_1.IsGreater(rMax))
                rFillet_1 = rMax;
            if (bgTypical_d.IsGreater(rMax))
                bgTypical_d = rMax;
            if (legEnd.IsGreater(rMax))
                legEnd = rMax;
            // The radius values read from r1, r and r2 are passed to the factory in that order,
            // after the fallback and cap above.
            CrossSectionFactoryHelper.FillRolledT(css, tw, bf, tf, h, bgTypical_d, rFillet_1, legEnd);
        }

        /// <summary>
        /// Read cross section Channel
        /// </summary>
        public static void ReadRolledChannel(ProfileType profile, CrossSectionByParameters css)
        {
            double tw = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();
            double bf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_b).MilimetersToMeters();
            double tf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_tf).MilimetersToMeters();
            double h = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_ht).MilimetersToMeters();
            double rFillet_1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r1).MilimetersToMeters();
            double rFillet_2 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r2).MilimetersToMeters();
            // Same reads as ReadRolledI, again with 0 between the two fillet radii.
            CrossSectionFactoryHelper.FillRolledChannel(css, tw, bf, tf, h, rFillet_1, 0, rFillet_2);
        }

        /// <summary>
        /// Read cross section CHS
        /// </summary>
        public static void ReadRolledCHS(ProfileType profile, CrossSectionByParameters css)
        {
            // The value under the wt key is halved before it becomes the first CHS argument, so a
            // converted 0.1 is passed as 0.05; the tf key supplies the second argument.
            double pipeDiameter = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters() / 2;
            double thickness = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_tf).MilimetersToMeters();
            CrossSectionFactoryHelper.FillRolledCHS(css, pipeDiameter, thickness);
        }

        /// <summary>
        /// Read cross section angle
        /// </summary>
        public static void ReadRolledAngle(ProfileType profile, CrossSectionByParameters css)
        {
            double tw = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();
            double tf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_b).MilimetersToMeters();
            double b1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_ht).MilimetersToMeters();
            double rFillet_1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r2).MilimetersToMeters();
            // The r2 value is passed for both radius arguments, r1 is not read, and the b key
            // fills the variable named tf.
            CrossSectionFactoryHelper.FillRolledAngle(css, tw, tf, b1, rFillet_1, rFillet_1);
        }
        /// <summary>
        /// Read cross section RHS
        /// </summary>
        public static void ReadRolledRHS(ProfileType profile, CrossSectionByParameters css)
        {
            double tw = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();
            double tf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_b).MilimetersToMeters();
            double b1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_ht).MilimetersToMeters();
            double rFillet_1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r1).MilimetersToMeters();
            double rFillet_2 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r2).MilimetersToMeters();
            // Arguments leave in a different order from the reads: the b value (tf) goes before
            // the wt value (tw), and r2 goes before r1.
            CrossSectionFactoryHelper.FillRolledRHS(css, tf, tw, b1, rFillet_2, rFillet_1);
        }

        /// <summary>
        /// Read cross section Circle
        /// </summary>
        public static void ReadCircle(ProfileType profile, CrossSectionByParameters css)
        {
            // The wt value is passed directly as the radius, with no halving as in ReadRolledCHS.
            double radius = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();

            CrossSectionFactoryHelper.FillCircle(css, radius);
        }
        /// <summary>
        /// Load Flat-Rectangle
        /// </summary>
        public static void ReadRectangle(ProfileType profile, CrossSectionByParameters css)
        {
            double tw = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();
            double tf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_b).MilimetersToMeters();

            // The factory receives the b value first and the wt value second.
            CrossSectionFactoryHelper.FillRectangle(css, tf, tw);
        }

        /// <summary>
        /// Read ColdFormedZ
        /// </summary>
        public static void ReadColdFormedZ(ProfileType profile, CrossSectionByParameters css)
        {
            double bf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_b).MilimetersToMeters();
            // Here the wt key fills h and the ht key fills a thickness, while in the rolled
            // readers wt fills tw and ht fills h.
            double h = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();
            double tF1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_ht).MilimetersToMeters();
            double tF2 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_tf).MilimetersToMeters();

            double rFillet_1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r).MilimetersToMeters();

            double tL1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r2).MilimetersToMeters();
            double tL2 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r1).MilimetersToMeters();

            // The smaller of the ht and tf values becomes the single thickness; if that minimum is
            // zero, 0.01 is used, e.g. ht = 0.002 and tf = 0 give 0, which becomes 0.01.
            double tmin = tF1.IsLesser(tF2) ? tF1 : tF2;
            tmin = tmin.IsZero() ?  0.01 : tmin;

            // A nonzero r value is used as is; otherwise the smaller of r2 and r1 is taken, and if
            // that is also zero the radius falls back to 0.005.
            double rMin = rFillet_1.IsZero() ? (tL1.IsLesser(tL2) ? tL1 : tL2) : rFillet_1;
            rMin = rMin.IsZero() ? 0.005 : rMin;

            // Only h, bf and the two derived minimums reach the factory; the separate thickness
            // and lip values are not passed on.
            CrossSectionFactoryHelper.FillColdFormedZ(css, h, bf, tmin, rMin);

        }

        /// <summary>
        /// Read ColdFormedC
        /// </summary>
        public static void ReadColdFormedC(ProfileType profile, CrossSectionByParameters css)
        {
            double bf = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_b).MilimetersToMeters();
            double h = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_wt).MilimetersToMeters();
            double tF1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_ht).MilimetersToMeters();
            double tF2 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_tf).MilimetersToMeters();

            double rFillet_1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r).MilimetersToMeters();

            double tL1 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r2).MilimetersToMeters();
            double tL2 = profile.GetGeometricalData(ProfileType.eCommonData.kProfileType_CommonData_r1).MilimetersToMeters();

            // Thickness and radius are derived exactly as in ReadColdFormedZ.
            double tmin = tF1.IsLesser(tF2) ? tF1 : tF2 ;
            tmin = tmin.IsZero() ? 0.01 : tmin;

            double rMin = rFillet_1.IsZero() ? ( tL1.IsLesser(tL2) ? tL1 : tL2) : rFillet_1;
            rMin = rMin.IsZero() ? 0.005 : rMin;

            // The upper radius bound is a quarter of the flange width, e.g. bf = 0.08 gives rMax =
            // 0.02; rMin is not compared against it here.
            double rMax = bf / 4;
            CrossSectionFactoryHelper.FillColdFormedC(css, h, bf, tmin, rMin, rMax);
        }
    }
}
