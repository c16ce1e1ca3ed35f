/*
 * Builds cross-section elements from two number arrays: `pG` holds the shape dimensions and `p`
 * the section characteristics. Each Convert method creates a new section of one shape and sets its
 * name and unique id. It copies fixed `pG` slots into that shape's dimension object and, for
 * hollow sections, casts one slot to the fabrication type. It then fills the characteristics
 * through SetCharacteristics. The index layout is fixed per method, so both arrays must be ordered
 * and long enough for the slots read.
 */
using System;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.CrossSections.Characteristics;

namespace SyneLin.MprlEditor.Util
{
    /// <summary>
    /// Stateless holder of static converters; each call returns a new element and changes nothing
    /// else.
    /// </summary>
    public class MprlElementConverterXml
    {
        /// <summary>
        /// Reads pG[0..4] and p[3], p[4] for the dimensions, so pG needs at least 5 entries; p
        /// needs 23 because of SetCharacteristics.
        /// </summary>
        public static IMprlElement ConvertCssAngle(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssAngle();
            // The `as` cast relies on a new CssAngle carrying a CssDimensionAngle; each converter
            // below makes the same assumption for its own shape.
            var d = css.Dimension as CssDimensionAngle;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;

            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            d.B = pG[1];
            d.D = pG[0];
            d.Cx = p[3];
            d.Cy = p[4];
            d.r2 = pG[3];
            d.rw = pG[4];
            d.t = pG[2];
            css.Characteristics = SetCharacteristics(p, chars);
            return css;
        }

        public static IMprlElement ConvertCssCircularBar(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssCircularBar();
            var d = css.Dimension as CssDimensionCircularBar;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;

            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            d.D = pG[0];
            // Only the diameter comes from pG, so a single entry is enough here.
            css.Characteristics = SetCharacteristics(p, chars);

            return css;
        }

        public static IMprlElement ConvertCssCHS(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssCircularHollow();
            var d = css.Dimension as CssDimensionCircularHollow;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;

            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            d.D = pG[0];
            d.t = pG[1];
            // Casting a double to the enum truncates toward zero, so 1.0 and 1.9 both give enum
            // value 1.
            css.Fabrication = (FabricationType) pG[2];
            css.Characteristics = SetCharacteristics(p, chars);

            return css;
        }

        public static IMprlElement ConvertCssChannel(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssChannel();
            var d = css.Dimension as CssDimensionChannel;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;
            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            d.B = pG[1];
            d.D = pG[0];
            // The centroid position comes from p, the characteristics array, not from pG.
            d.CentroidPosition = p[4];
            d.tapperF = pG[6];
            d.tf = pG[2];
            d.rw = pG[4];
            d.tw = pG[3];
            d.r1 = pG[5];
            css.Characteristics = SetCharacteristics(p, chars);

            return css;
        }

        public static IMprlElement ConvertCssI(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssIProfile();
            var d = css.Dimension as CssISectionDimension;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;

            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            d.B = pG[1];
            d.D = pG[0];
            d.tf = pG[2];
            d.rw = pG[4];
            d.tw = pG[3];
            d.r1 = pG[5];
            d.tapperF = pG[6];
            css.Characteristics = SetCharacteristics(p, chars);

            return css;
        }

        public static IMprlElement ConvertCssRHS(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssRectangularHollow();
            var d = css.Dimension as CssDimensionRectangularHollow;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;

            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            d.B = pG[1];
            d.D = pG[0];
            d.r1 = pG[3];
            // r2 is derived as r1 plus t; for example pG[3] = 5 and pG[2] = 4 give r1 = 5, t = 4
            // and r2 = 9.
            d.r2 = pG[3] + pG[2];
            d.t = pG[2];
            css.Fabrication = (FabricationType) pG[4];
            css.Characteristics = SetCharacteristics(p, chars);

            return css;
        }

        public static IMprlElement ConvertCssSHS(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssSquareHollow();
            var d = css.Dimension as CssDimensionSquareHollow;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;

            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            d.B = pG[1];
            d.D = pG[0];
            d.r1 = pG[3];
            // Same derivation as for rectangular hollow sections: r2 = r1 + t.
            d.r2 = pG[3] + pG[2];
            d.t = pG[2];
            css.Fabrication = (FabricationType) pG[4];
            css.Characteristics = SetCharacteristics(p, chars);

            return css;
        }

        public static IMprlElement ConvertCssT(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssTSection();
            var d = css.Dimension as CssTSectionDimension;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;

            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            d.B = pG[1];
            d.D = pG[0];
            d.tf = pG[2];
            d.rw = pG[4];
            d.tw = pG[3];
            css.Characteristics = SetCharacteristics(p, chars);

            return css;
        }

        public static IMprlElement ConvertWideFlatPlate(string cssName, Guid uniqElementID, double[] p, double[] pG)
        {
            var css = new CssWideFlatPlate();
            var d = css.Dimension as CssWideFlatPlateDimension;
            MprlCssCharacteristics chars = css.Characteristics as MprlCssCharacteristics;

            css.Name = cssName;
            css.UniqueElementId = uniqElementID;
            // Only width and depth are set; no other geometry is read for a flat plate.
            d.B = pG[1];
            d.D = pG[0];
            css.Characteristics = SetCharacteristics(p, chars);
            return css;
        }

        /// <summary>
        /// Fills the passed characteristics object in place and returns the same instance, which
        /// each converter assigns back to its section. It reads p up to index 22, so p shorter than
        /// 23 entries throws IndexOutOfRangeException. Level is always set to Approximate.
        /// </summary>
        public static MprlCssCharacteristics SetCharacteristics(double[] p, MprlCssCharacteristics cssCharacteristics)
        {
            cssCharacteristics.A = p[0];
            cssCharacteristics.Av1 = p[21];
            cssCharacteristics.Av2 = p[22];
            cssCharacteristics.Iy = p[7];
            cssCharacteristics.Iz = p[8];
            cssCharacteristics.Iyz = p[11];
            cssCharacteristics.Wel1 = p[9];
            cssCharacteristics.Wel2 = p[10];
            cssCharacteristics.It = p[13];
            // Both plastic moduli are the p value divided by 240000000.0, while the other slots
            // are copied unchanged; for example p[18] = 480000000 gives Wpl1 = 2.
            cssCharacteristics.Wpl1 = p[18] / 240000000.0;
            cssCharacteristics.Wpl2 = p[19] / 240000000.0;
            cssCharacteristics.Iw = p[20];
            cssCharacteristics.y0 = p[16];
            cssCharacteristics.z0 = p[17];
            cssCharacteristics.Level = CharacteristicsLevel.Approximate;
            return cssCharacteristics;
        }
    }
}
