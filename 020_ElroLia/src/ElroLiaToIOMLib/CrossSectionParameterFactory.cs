/*
 * Turns a native cross-section, reached through a raw pointer, into a CrossSectionParameter. Each
 * Convert method reads the dimensions it needs with the Module1 getters (GetCssHeight, GetCssWidth
 * and so on) and passes them to a CrossSectionFactory fill routine. Every method copies the native
 * rotation only when its magnitude exceeds 0.01, so smaller values keep the parameter's default
 * rotation. Circular, rectangular, rolled-channel and paired-L shapes are filled here.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using System;
using ElroLia;
using static ElroLiaToIOMLib.Module1;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Each method takes a pointer into native memory, so the caller must keep that cross-section
    /// alive for the length of the call.
    /// </summary>
    unsafe interface ICrossSectionParameterFactory
    {
        CrossSectionParameter ConvertCircularCss(IElroLiaCrossSection* avmCss);
        CrossSectionParameter ConvertRectangularCss(IElroLiaCrossSection* avmCss);
        CrossSectionParameter ConvertDouble2ICss(IElroLiaCrossSection* avmCss);
        CrossSectionParameter ConvertPair2UoCss(IElroLiaCrossSection* avmCss);
        CrossSectionParameter ConvertPair2UcCss(IElroLiaCrossSection* avmCss);
        CrossSectionParameter ConvertPair2LtCss(IElroLiaCrossSection* avmCss);
        CrossSectionParameter ConvertPair2LuCss(IElroLiaCrossSection* avmCss);
    }
    class CrossSectionParameterFactory : ICrossSectionParameterFactory
    {
        public virtual unsafe CrossSectionParameter ConvertCircularCss(IElroLiaCrossSection* avmCss)
        {
            var csp = new CrossSectionParameter();
            // The native height is used as the diameter.
            double _D = GetCssHeight(avmCss);

            CrossSectionFactory.FillCircle(csp, _D);
            return csp;
        }

        public virtual unsafe CrossSectionParameter ConvertRectangularCss(IElroLiaCrossSection* avmCss)
        {
            var csp = new CrossSectionParameter();

            double dRotY = GetCssRotation(avmCss);
            // Example: a rotation of 0.005 is below the 0.01 threshold and isn't copied; a
            // rotation of -0.2 is copied.
            if (Math.Abs(dRotY) > 0.01)
            {
                csp.CrossSectionRotation = dRotY;
            }

            double _D = GetCssHeight(avmCss);
            double _B = GetCssWidth(avmCss);
            // FillRectangle takes width first, then height.
            CrossSectionFactory.FillRectangle(csp, _B, _D);
            return csp;
        }

        public virtual unsafe CrossSectionParameter ConvertDouble2ICss(IElroLiaCrossSection* avmCss)
        {
            var csp = new CrossSectionParameter();

            double ws = GetCssDistance(avmCss);

            double dRotY = GetCssRotation(avmCss);
            if (Math.Abs(dRotY) > 0.01)
            {
                csp.CrossSectionRotation = dRotY;
            }

            return null;
        }

        public virtual unsafe CrossSectionParameter ConvertPair2UoCss(IElroLiaCrossSection* avmCss)
        {
            var csp = new CrossSectionParameter();

            double dRotY = GetCssRotation(avmCss);
            if (Math.Abs(dRotY) > 0.01)
            {
                csp.CrossSectionRotation = dRotY;
            }

            return null;
        }

        public virtual unsafe CrossSectionParameter ConvertPair2UcCss(IElroLiaCrossSection* avmCss)
        {
            var csp = new CrossSectionParameter();

            //ElroLia
            double _D = GetCssHeight(avmCss);
            double _B = GetCssWidth(avmCss);
            double ew = GetCssWebThickness(avmCss);
            double ft = GetCssFlangeThickness(avmCss);
            // The root radius is floored at 1e-4, so a native radius of 0 turns into 1e-4 before
            // FillRolledChannel gets it.
            double r = Math.Max(GetCssRadius(avmCss), 1e-4);
            double alpha = GetCssDistance(avmCss);

            double dRotY = GetCssRotation(avmCss);
            if (Math.Abs(dRotY) > 0.01)
            {
                csp.CrossSectionRotation = dRotY;
            }

            // Only a distance below 0.0001 yields a filled channel; any larger distance returns
            // null.
            if (alpha < 0.0001)
            {
                //IOM
                CrossSectionFactory.FillRolledChannel(csp,
                _B, _D,
                ew, ft,
                r, 1e-4, 0,
                false);
                return csp;
            }
            else
            {
                return null;
            }
        }

        public virtual unsafe CrossSectionParameter ConvertPair2LtCss(IElroLiaCrossSection* avmCss)
        {
            var csp = new CrossSectionParameter();

            double dRotY = GetCssRotation(avmCss);
            if (Math.Abs(dRotY) > 0.01)
            {
                csp.CrossSectionRotation = dRotY;
            }
            // π is subtracted after the thresholded copy. Example: rotation 0.5 gives 0.5 − π;
            // rotation 0.005 is not copied and gives −π.
            csp.CrossSectionRotation -= Math.PI;
            // Arguments in order: height, width, flange thickness, distance, then two false flags.
            CrossSectionFactory.FillComposedDblLt(csp, 
                GetCssHeight(avmCss), GetCssWidth(avmCss), GetCssFlangeThickness(avmCss), GetCssDistance(avmCss), 
                false, false);
            return csp;
        }

        public virtual unsafe CrossSectionParameter ConvertPair2LuCss(IElroLiaCrossSection* avmCss)
        {
            var csp = new CrossSectionParameter();

            double dRotY = GetCssRotation(avmCss);
            if (Math.Abs(dRotY) > 0.01)
            {
                csp.CrossSectionRotation = dRotY;
            }

            return null;
        }
    }
}
