/*
 * Builds cross-section parameter objects from a native section pointer, with one method per
 * section kind. Each method reads dimensions through the static Input getters and optionally sets
 * a rotation. Most then choose a CrossSectionFactory fill call from the process that GetProcess
 * returns. The class holds no state, so the methods can be called in any order and each returns a
 * new CrossSectionParameter. Several methods return null for processes or layouts they do not map,
 * so callers must handle a null result.
 */
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Every method is virtual, so a subclass can replace one shape conversion and keep the others.
    /// </summary>
    class CrossSectionParameterFactory : ICrossSectionParameterFactory
    {
        #region ICrossSectionParameterFactory Members

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertCssI(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theWidth = Input.GetB(avmCss);
            double theHeight = Input.GetH(avmCss);

            double theFTInner = Input.GetFlT(avmCss);

            double theFWOuter = Input.GetWebT(avmCss);
            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);

            double theCrossSectionAngle = Input.GetAlpha(avmCss);

            // Rotation is set only when its magnitude exceeds 0.01. A value such as 0.005 leaves
            // CrossSectionRotation at its default, and the methods below use the same threshold.
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }

            // The root radius is floored at 0.0001, so a zero or negative value from GetR reaches
            // FillRolledI as 0.0001.
            double rootRadius = Math.Max(Input.GetR(avmCss), 0.0001);
            if (theProcessType == ElroLia.ECrossSectionProcess.ECSRolled)
            {
                CrossSectionFactory.FillRolledI(cssParameter, theWidth, theHeight, theFWOuter, theFTInner, rootRadius, 0, 0.0001);
            }
            else if (theProcessType == ElroLia.ECrossSectionProcess.ECSWelded)
            {
                // The welded fill takes the clear web height, so both flanges are subtracted:
                // height 300 with flange thickness 10 gives 280.
                CrossSectionFactory.FillWeldedI(cssParameter, theWidth, theHeight - theFTInner * 2, theFWOuter, theFTInner);
            }
            else
            {
                CrossSectionFactory.FillShapeI(cssParameter, theHeight, theWidth, theWidth, theFTInner, theFTInner, theFWOuter);
            }

            return cssParameter;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertCircularCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();
            // The GetH value goes to FillCircle unchanged, and no rotation is read for this shape.
            double theRadius = Input.GetH(avmCss);
            CrossSectionFactory.FillCircle(cssParameter, theRadius);
            return cssParameter;
        }

        /// <summary>
        /// Height and width are read in that order but passed to FillRectangle as width first, then
        /// height.
        /// </summary>
        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertRectangularCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }

            double theHeight = Input.GetH(avmCss);
            double theWidth = Input.GetB(avmCss);

            CrossSectionFactory.FillRectangle(cssParameter, theWidth, theHeight);

            return cssParameter;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertAssymICss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theHeight = Input.GetH(avmCss);
            double theWebT = Input.GetWebT(avmCss);
            double theTopWidth = Input.GetB(avmCss);
            double theTopT = Input.GetFlT(avmCss);
            double theBottomWidth = Input.GetBottomFlB(avmCss);
            double theBottomT = Input.GetBottomFlT(avmCss);

            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }

            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);
            if (theProcessType == ElroLia.ECrossSectionProcess.ECSWelded)
            {
                // The clear web height removes both flange thicknesses: height 400 with top 12 and
                // bottom 15 gives 373.
                double webHeight = theHeight - theTopT - theBottomT;

                // Only exact equality of both width and thickness selects the symmetric welded
                // fill; any difference, however small, goes to FillWeldedAsymI.
                if (theTopWidth == theBottomWidth && theTopT == theBottomT)
                {
                    CrossSectionFactory.FillWeldedI(cssParameter, theBottomWidth, webHeight, theWebT, theBottomT);
                }
                else
                {
                    CrossSectionFactory.FillWeldedAsymI(cssParameter, theTopWidth, theBottomWidth, webHeight, theWebT, theTopT, theBottomT);
                }
            }
            else
            {
                // Every process other than welded, rolled included, uses the generic shape fill
                // with separate top and bottom flange values.
                CrossSectionFactory.FillShapeI(cssParameter, theHeight, theTopWidth, theBottomWidth, theTopT, theBottomT, theWebT);
            }

            return cssParameter;
        }

        /// <summary>
        /// Maps a circular hollow section from the GetH size and the GetFlT thickness;
        /// ConvertCircleHollow reads its thickness from GetWebT instead.
        /// </summary>
        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertCHSCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theRadius = Input.GetH(avmCss);
            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }

            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);
            double thick = Input.GetFlT(avmCss);
            // Rolled and cut pass half of the GetH value as the radius, and every other process
            // passes it unchanged: 200 becomes 100 for rolled and stays 200 otherwise.
            switch (theProcessType)
            {
                case ElroLia.ECrossSectionProcess.ECSRolled:
                case ElroLia.ECrossSectionProcess.ECSCut:
                    CrossSectionFactory.FillOHollow(cssParameter, theRadius * 0.5, thick);
                    break;
                default:
                    CrossSectionFactory.FillOHollow(cssParameter, theRadius, thick);
                    break;
            }
            return cssParameter;
        }
        /// <summary>
        /// Maps a rectangular hollow section. Rolled and cut receive the derived root radius and
        /// flangeT, welded is built as a box of plates, and any other process uses the wall
        /// thickness throughout.
        /// </summary>
        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertRHSCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();


            double theHeight = Input.GetH(avmCss);
            double theWidth = Input.GetB(avmCss);
            double theT = Input.GetFlT(avmCss);
            // The root radius is raised to at least the wall thickness, and flangeT is the excess
            // over that thickness, floored at 0.001. GetR 5 with thickness 8 gives rootRadius 8
            // and flangeT 0.001, while GetR 12 gives 12 and 4.
            double rootRadius = Math.Max(Input.GetR(avmCss), theT);
            // when rootRadius < Radius (test Iea_0002) then IDEA section is incorrect (FlangeT < 0 + there is an error when elsewhere mapping IDEA generic to Axis generic) 
            double flangeT = Math.Max(rootRadius - theT, 0.001);

            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }

            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);
            switch (theProcessType)
            {
                case ElroLia.ECrossSectionProcess.ECSRolled:
                case ElroLia.ECrossSectionProcess.ECSCut:
                    CrossSectionFactory.FillRolledRHS(cssParameter, theHeight, theWidth, theT, flangeT, rootRadius, theHeight);
                    break;
                case ElroLia.ECrossSectionProcess.ECSWelded:
                    // The welded box takes the clear web height and the clear inner width, each
                    // reduced by two wall thicknesses: height 200, width 100 and thickness 10 give
                    // 180 and 80. Both flanges use the full width.
                    CrossSectionFactory.FillWeldedBoxFlange(cssParameter, theWidth, theWidth, theHeight - theT - theT, theT, theWidth - theT - theT, theT, theT);
                    break;
                default:
                    // Processes other than rolled, cut and welded pass the wall thickness for
                    // every thickness and radius argument.
                    CrossSectionFactory.FillRolledRHS(cssParameter, theHeight, theWidth, theT, theT, theT, theT);
                    break;
            }
            return cssParameter;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertChannelCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theHeight = Input.GetB(avmCss);
            double theWidth = Input.GetH(avmCss);
            double theT = Input.GetFlT(avmCss);
            double theW = Input.GetWebT(avmCss);
            double theRadius = Math.Max(Input.GetR(avmCss), 0.0001);
            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);

            // Only rolled and cut produce a result; any other process falls through to return
            // null. The rotation is read only on the path that returns.
            switch (theProcessType)
            {
                case ElroLia.ECrossSectionProcess.ECSRolled:
                case ElroLia.ECrossSectionProcess.ECSCut:

                    double theCrossSectionAngle = Input.GetAlpha(avmCss);
                    if (Math.Abs(theCrossSectionAngle) > 0.01)
                    {
                        cssParameter.CrossSectionRotation = theCrossSectionAngle;
                    }

                    double rootWidth = 0; // Actualy not used in GenericCrossSectionService.FillChannel
                    CrossSectionFactory.FillRolledChannel(cssParameter, theHeight, theWidth, theW, theT, theRadius, 0.0001, rootWidth, false);
                    return cssParameter;
            }
            return null;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertAngleCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theHeight = Input.GetH(avmCss);
            double theWidth = Input.GetB(avmCss);
            double theT = Input.GetFlT(avmCss);
            double theR1 = Math.Max(Input.GetR(avmCss), 0.0001);
            double theR2 = Math.Max(Input.GetR2(avmCss), 0.0001);
            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            ElroLia.ELongBoolean theLogVar = Input.GetLogVar(avmCss);
            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);


            // Rolled, cut and welded share one branch, and even there a result is returned only
            // when GetLogVar yields 0. Any other flag value or process returns null.
            switch (theProcessType)
            {
                case ElroLia.ECrossSectionProcess.ECSRolled:
                case ElroLia.ECrossSectionProcess.ECSCut:
                case ElroLia.ECrossSectionProcess.ECSWelded:
                    if (Math.Abs(theCrossSectionAngle) > 0.01)
                    {
                        cssParameter.CrossSectionRotation = theCrossSectionAngle;
                    }
                    if (theLogVar == 0)
                    {
                        // Both radii were floored at 0.0001 above, so zero values from GetR and
                        // GetR2 never reach the fill.
                        CrossSectionFactory.FillRolledAngle(cssParameter, theWidth, theHeight, theT, theR1, theR2, 0, false, false);
                        return cssParameter;
                    }
                    break;
            }
            return null;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertTCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theHeight = Input.GetH(avmCss);
            double theWidth = Input.GetB(avmCss);
            double theFlT = Input.GetFlT(avmCss);
            double theWebT = Input.GetWebT(avmCss);
            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }
            // Rolled and cut, like any process not listed, return null; only welded produces a T.
            switch (theProcessType)
            {
                case ElroLia.ECrossSectionProcess.ECSRolled:
                    return null;
                case ElroLia.ECrossSectionProcess.ECSCut:
                    return null;
                case ElroLia.ECrossSectionProcess.ECSWelded:
                    // The welded T takes the web height without the flange: height 200 with flange
                    // thickness 12 gives 188.
                    CrossSectionFactory.FillWeldedT(cssParameter, theWidth, theHeight - theFlT, theWebT, theFlT, false);
                    return cssParameter;
            }
            return null;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertDouble2ICss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theCrossSectionDistance = Input.GetCrossSectionDist(avmCss);
            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }
            return null;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertBox2ICss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theHeight = Input.GetH(avmCss);
            double theWidth = Input.GetB(avmCss);
            double theFlT = Input.GetFlT(avmCss);
            double theWebT = Input.GetWebT(avmCss);
            double theBoxWebT = Input.GetBoxWebT(avmCss);
            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }
            // Only the welded process is mapped; any other process returns null. The clear web
            // height subtracts both flange thicknesses, so height 300 with flange 15 gives 270.
            if (theProcessType == ElroLia.ECrossSectionProcess.ECSWelded)
            {
                CrossSectionFactory.FillWeldedBoxFlange(cssParameter, theWidth, theWidth, theHeight - theFlT - theFlT, theBoxWebT, theWebT, theFlT, theFlT);
                return cssParameter;
            }
            return null;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertPair2UoCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }
            return null;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertPair2UcCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theHeight = Input.GetH(avmCss);
            double theWidth = Input.GetB(avmCss);
            double theT = Input.GetFlT(avmCss);
            double theW = Input.GetWebT(avmCss);
            double theRadius = Math.Max(Input.GetR(avmCss), 0.0001);
            double theDist = Input.GetCrossSectionDist(avmCss);
            double theAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theAngle;
            }

            // A result is produced only when the spacing from GetCrossSectionDist is below 0.0001,
            // and it is built as a single channel. Any larger spacing returns null.
            if (theDist < 0.0001)
            {
                // As in ConvertChannelCss, the GetB value goes first and the GetH value second to
                // FillRolledChannel.
                CrossSectionFactory.FillRolledChannel(cssParameter, theWidth, theHeight, theW, theT, theRadius, 0.0001, 0, false);
                return cssParameter;
            }
            return null;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertPair2LtCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }
            // Pi is subtracted after the optional assignment, so it applies even when the angle is
            // under the threshold: angle 0 gives about -3.14, and angle 0.5 gives about -2.64.
            cssParameter.CrossSectionRotation -= Math.PI;
            double theDistance = Input.GetCrossSectionDist(avmCss);
            double flT = Input.GetFlT(avmCss);
            double flWidth = Input.GetB(avmCss);
            double height = Input.GetH(avmCss);
            // GetProcess is never read here, so every process gets a filled parameter.
            CrossSectionFactory.FillComposedDblLt(cssParameter, height, flWidth, flT, theDistance, false, false);
            return cssParameter;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertPair2LuCss(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();

            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }
            return null;
        }

        public virtual unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertCircleHollow(ElroLia.IElroLiaCrossSection* avmCss)
        {
            SyneLin.OpenModel.CrossSection.CrossSectionParameter cssParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();
            double diameter = Input.GetH(avmCss);
            double thick = Input.GetWebT(avmCss);
            double theCrossSectionAngle = Input.GetAlpha(avmCss);
            if (Math.Abs(theCrossSectionAngle) > 0.01)
            {
                cssParameter.CrossSectionRotation = theCrossSectionAngle;
            }

            ElroLia.ECrossSectionProcess theProcessType = Input.GetProcess(avmCss);
            // Both branches pass half the GetH value as the radius, so every process gives the
            // same section: diameter 100 gives radius 50.
            switch (theProcessType)
            {
                case ElroLia.ECrossSectionProcess.ECSRolled:
                case ElroLia.ECrossSectionProcess.ECSCut:
                    CrossSectionFactory.FillOHollow(cssParameter, diameter * 0.5, thick);
                    break;
                default:
                    CrossSectionFactory.FillOHollow(cssParameter, diameter * 0.5, thick);
                    break;
            }
            return cssParameter;
        }
        #endregion
    }
}
