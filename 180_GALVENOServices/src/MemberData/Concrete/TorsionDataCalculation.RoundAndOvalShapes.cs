/*
 * Builds the effective thin-walled cross-section used for torsion when a member's concrete section
 * is a single solid circle, hollow circle or oval. The shape tests look at the one component's
 * outer boundary to say whether the round or oval builders apply. The stirrup-based builders fetch
 * the torsion stirrup and hand region construction to RcsDesignUtils.Css. The alternative builders
 * read the shape's dimensions and compute the wall thickness here. Every builder returns the outer
 * region and passes the wall-centreline region and the effective thickness through out parameters.
 * Problems are recorded as non-conformities in the setup rather than thrown.
 */
using System;
using System.Linq;
using IRegion = GALVENO.Geometry2D.IRegion2D;
using WinPoint = System.Windows.Point;

using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;

namespace GALVENO.Services.MemberData.Concrete
{
    public partial class TorsionDataCalculation
    {
        /// <summary>
        /// Returns true only when the section exists, has exactly one component, and that
        /// component's outer boundary is a ShapeO or ShapeOHollow. A null section or several
        /// components give false. The section is rebuilt by each
        /// CreateCurPlMatInitCrossSectionWithRebarHoles call.
        /// </summary>
        static bool IsCssShapeO(GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection)
        {
            if (reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false) != null)
                if (reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false)
                        .Components.Count == 1)
                {
                    var compCss = reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false)
                            .Components.FirstOrDefault();

                    return compCss.OuterBoundary is GALVENO.Geometry2D.ShapeO ||
                           compCss.OuterBoundary is GALVENO.Geometry2D.ShapeOHollow;
                }

            return false;
        }

        /// <summary>
        /// The out values are reset first, so each is defined on every return path.
        /// </summary>
        static bool CreateStirrupPolylineForTorsionOShape(
            out GALVENO.Services.Concrete.ReinforcedSection.IOneStirrup torsionStirrup,
            out IRegion cssRegion,
            out IRegion cssAxisRegion,
            out double effCssThickness,
            GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection,
            double? torsionMoment, EffThicknessCalcType effThicknessCalcType,
            GALVENO.Services.Setup.ICalculationSetup concSetup, GALVENO.Services.NonConformity.INonConformityInSection nonConformity)
        {
            torsionStirrup = null;
            cssRegion = null;
            cssAxisRegion = null;
            effCssThickness = 0.0;

            torsionStirrup = reinfSection.GetStirrup();
            // A missing stirrup is only recorded as a non-conformity. The region is still built,
            // and the boolean result reflects only whether CreateCentreAxisLikeRg returned a
            // region, which also fills the axis region and effective thickness.
            if (torsionStirrup == null)
                concSetup.AddNonConformity(
                    nonConformity,
                    typeof(GALVENO.Services.NonConformity.Concrete.Ec2.ReinfSectiEffStirrupNotCreatedNoTorsionStirrup).FullName,
                    torsionMoment);

            cssRegion = GALVENO.Services.Concrete.RcsDesignUtils.Css.CreateCentreAxisLikeRg(
                reinfSection, torsionMoment, effThicknessCalcType, concSetup, nonConformity, out cssAxisRegion, out effCssThickness);

            return cssRegion != null;
        }

        static IRegion CreateAlternativeCssFromOShape(
            GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection,
            double? torsionMoment, EffThicknessCalcType effThicknessCalcType,
            GALVENO.Services.Setup.ICalculationSetup concSetup, GALVENO.Services.NonConformity.INonConformityInSection nonConformity,
            out IRegion regionInAxis, out double effCssThickness)
        {
            regionInAxis = null;
            effCssThickness = 0.0;
            
            // Only a single-component section is handled. Any other count returns null without
            // recording a non-conformity.
            if (reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false)
                    .Components.Count != 1)
            {
                return null;
            }

            var compCss = reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false)
                .Components.FirstOrDefault();
            
            // Any outer boundary other than ShapeO or ShapeOHollow leaves the diameter at 0, which
            // the check below turns into a non-conformity and a null result.
            double diameter = compCss.OuterBoundary is GALVENO.Geometry2D.ShapeO ?
                (compCss.OuterBoundary as GALVENO.Geometry2D.ShapeO).Diameter : 0.0;

            diameter = compCss.OuterBoundary is GALVENO.Geometry2D.ShapeOHollow ?
                (compCss.OuterBoundary as GALVENO.Geometry2D.ShapeOHollow).Diameter : diameter;

            
            // This zero test uses a looser tolerance (1e-4) than the one in
            // CreateAlternativeOShape, so the non-conformity is reported here before that method's
            // silent null path can be reached.
            if (diameter.EqualsWithPrecision(0.0, 1e-4))
            {
                // another nullRegionScenario

                concSetup.AddNonConformity(
                    nonConformity,
                    typeof(GALVENO.Services.NonConformity.Concrete.Ec2.ReinfSectiEffCssNotCreated).FullName,
                    torsionMoment);
                return null;
            }

            // NaN marks a solid circle, so CreateAlternativeOShape skips the wall cap. For a
            // hollow circle, RadiusDiff caps the effective thickness at the real wall.
            double thickness = compCss.OuterBoundary is GALVENO.Geometry2D.ShapeOHollow ?
                (compCss.OuterBoundary as GALVENO.Geometry2D.ShapeOHollow).RadiusDiff : double.NaN;
            
            return CreateAlternativeOShape(reinfSection,
                diameter, thickness, 
                effThicknessCalcType, concSetup, nonConformity, out regionInAxis, out effCssThickness);
        }
        
        /// <summary>
        /// Derives the effective wall thickness of a circle from area over perimeter and returns
        /// the outer region. The region along the wall centreline and the thickness go out through
        /// the out parameters.
        /// </summary>
        private static IRegion CreateAlternativeOShape(
            GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection,
            double diameter, double thickness,
            EffThicknessCalcType effThicknessCalcType, GALVENO.Services.Setup.ICalculationSetup concSetup, GALVENO.Services.NonConformity.INonConformityInSection nonConformity,
            out IRegion regionInAxis, out double effCssThickness)
        {
            regionInAxis = null;
            effCssThickness = 0.0;
            
            // A zero diameter returns null here without recording anything, because the caller
            // reports that case.
            if (diameter.EqualsWithPrecision(0.0,1e-9))
            {
                // another nullRegionScenario
                return null;
            }

            // For a circle, area over perimeter is (πd²/4)/(πd) = d/4. For example, d = 400 gives
            // 100 before correction.
            double thicknessByArea = diameter / 4.0;

            thicknessByArea
                = GALVENO.Services.Concrete.RcsDesignUtils.Css
                .ThickCorrectionForNoRebarCalc_Fix(null, reinfSection, effThicknessCalcType, thicknessByArea);

            // For a hollow section the wall thickness wins when it is smaller. For example, with
            // d/4 = 100 and RadiusDiff = 60 the result is 60.
            thicknessByArea = thickness.IsNaN() ? thicknessByArea : Math.Min(thicknessByArea, thickness);
            
            // The stored thickness is the value after correction and wall cap. The axis region is
            // a circle of diameter d − t, so its edge runs mid-wall: d = 400 and t = 100 give 300.
            effCssThickness = thicknessByArea;
            
            // -- Assemble region in axis
            
            regionInAxis = GALVENO.Geometry2D.BasicGeometryHandle.CreateRegion(diameter - thicknessByArea);

            // A ring is built only when EqualsLowerWithPrecision holds and t differs from d/2 by
            // more than 1e-4. Otherwise the wall would fill the disc, so the full solid circle of
            // diameter d is returned.
            if (!thicknessByArea.EqualsLowerWithPrecision(diameter/2.0, 1e-4) || thicknessByArea.EqualsWithPrecision(diameter/2.0, 1e-4))
            {
                var r =  GALVENO.Geometry2D.BasicGeometryHandle.CreateRegion(diameter);
                return r;
            }
            else
            {
               // The ring has outer radius d/2 and wall t. For example, d = 400 and t = 100 give
               // outer radius 200 and a hole of radius 100.
               var r = GALVENO.Geometry2D.BasicGeometryHandle.CreateCircularRegion(diameter / 2.0, thicknessByArea);
               return r;
            }
        }

        /// <summary>
        /// Returns true only for a non-null section with one component whose outer boundary is a
        /// ShapeOval.
        /// </summary>
        private static bool IsCssShapeOval(GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection)
        {
            if (reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false) != null)
                if (reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false)
                        .Components.Count == 1)
                {
                    var compCss = reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false)
                            .Components.FirstOrDefault();

                    return compCss.OuterBoundary is GALVENO.Geometry2D.ShapeOval;
                }

            return false;
        }

        static bool CreateStirrupPolylineForTorsionOvalShape(
            out GALVENO.Services.Concrete.ReinforcedSection.IOneStirrup torsionStirrup,
            out IRegion cssRegion,
            out IRegion cssAxisRegion,
            out double effCssThickness,
            GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection,
            double? torsionMoment, EffThicknessCalcType effThicknessCalcType,
            GALVENO.Services.Setup.ICalculationSetup concSetup, GALVENO.Services.NonConformity.INonConformityInSection nonConformity)
        {
            torsionStirrup = null;
            cssRegion = null;
            cssAxisRegion = null;
            effCssThickness = 0.0;

            torsionStirrup = reinfSection.GetStirrup();
            // As in the round case, a missing stirrup is recorded but does not stop building the
            // region with CreateCentreAxisLikeRgForOval.
            if (torsionStirrup == null)
                concSetup.AddNonConformity(
                    nonConformity,
                    typeof(GALVENO.Services.NonConformity.Concrete.Ec2.ReinfSectiEffStirrupNotCreatedNoTorsionStirrup).FullName,
                    torsionMoment);

            cssRegion = GALVENO.Services.Concrete.RcsDesignUtils.Css.CreateCentreAxisLikeRgForOval(
                reinfSection, torsionMoment, effThicknessCalcType, concSetup, nonConformity, out cssAxisRegion, out effCssThickness);

            return cssRegion != null;
        }

        static IRegion CreateAlternativeCssFromOvalShape(
            GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection,
            double? torsionMoment, EffThicknessCalcType effThicknessCalcType,
            GALVENO.Services.Setup.ICalculationSetup concSetup, GALVENO.Services.NonConformity.INonConformityInSection nonConformity,
            out IRegion regionInAxis, out double effCssThickness)
        {
            regionInAxis = null;
            effCssThickness = 0.0;
            
            // Sections with more or fewer than one component return null without a non-conformity.
            if (reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false)
                    .Components.Count != 1)
            {
                return null;
            }

            var compCss = reinfSection.CreateCurPlMatInitCrossSectionWithRebarHoles(false)
                .Components.FirstOrDefault();
            
            // Both dimensions fall back to 0 for a non-oval boundary, which leads to the
            // non-conformity and null below.
            double width = compCss.OuterBoundary is GALVENO.Geometry2D.ShapeOval ?
                (compCss.OuterBoundary as GALVENO.Geometry2D.ShapeOval).Width : 0.0;

            double height = compCss.OuterBoundary is GALVENO.Geometry2D.ShapeOval ?
                (compCss.OuterBoundary as GALVENO.Geometry2D.ShapeOval).Height : 0.0;
            

            
            if (width.EqualsWithPrecision(0.0, 1e-4) || height.EqualsWithPrecision(0.0, 1e-4))
            {
                // another nullRegionScenario

                concSetup.AddNonConformity(
                    nonConformity,
                    typeof(GALVENO.Services.NonConformity.Concrete.Ec2.ReinfSectiEffCssNotCreated).FullName,
                    torsionMoment);
                return null;
            }

            return CreateAlternativeOvalShape(reinfSection,
                width, height,
                effThicknessCalcType, concSetup, nonConformity, out regionInAxis, out effCssThickness);
        }
        
        /// <summary>
        /// Treats the oval as a rectangle of the given width and height with a half-circle of
        /// diameter height on each end. The effective wall thickness comes from area over
        /// perimeter, and the section is built as the outer oval with a matching oval hole.
        /// </summary>
        private static IRegion CreateAlternativeOvalShape(
            GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection,
            double width, double height,
            EffThicknessCalcType effThicknessCalcType, GALVENO.Services.Setup.ICalculationSetup concSetup, GALVENO.Services.NonConformity.INonConformityInSection nonConformity,
            out IRegion regionInAxis, out double effCssThickness)
        {
            regionInAxis = null;
            effCssThickness = 0.0;
            
            if (width.EqualsWithPrecision(0.0,1e-9) || height.EqualsWithPrecision(0.0, 1e-9))
            {
                // another nullRegionScenario
                return null;
            }
            
            // The area is the rectangle plus the two half-circles, which together make one full
            // circle of diameter height. The perimeter is the two straight sides plus that
            // circle's circumference.
            double area = width * height + Math.PI * height.Power(2.0) / 4.0;
            double perimeter = width * 2.0 + Math.PI * height;

            // For example, width = 600 and height = 400 give area ≈ 365664 and perimeter ≈ 2456.6.
            // The ratio is ≈ 148.9, below height/2 = 200, so 148.9 is used. The cap keeps the two
            // walls from overlapping.
            double thickness = Math.Min(area / perimeter, height / 2.0);

            thickness
                = GALVENO.Services.Concrete.RcsDesignUtils.Css
                    .ThickCorrectionForNoRebarCalc_Fix(null, reinfSection, effThicknessCalcType, thickness);

            
            // The axis region uses the full width but height − thickness, so its curved ends run
            // mid-wall. In the example that is 600 by about 251.1.
            effCssThickness = thickness;

            // -- Assemble region in axis

            
            regionInAxis = GALVENO.Geometry2D.BasicGeometryHandle.CreateOvalRegion(width, height - thickness, true);

            #region CREATE CSS WITH 2 LINES+2 ARCS

            // The outer boundary is a full-size oval, and the hole added to it below turns it into
            // a wall of the effective thickness.
            GALVENO.Geometry2D.ShapeOval eachQuarterArc = GALVENO.Geometry2D.BasicGeometryHandle.CreateOvalRegion(width, height, true);

            var arcsHoleRg = GALVENO.Geometry2D.BasicGeometryHandle.CreatePolyLineRegion(4);
            // The hole starts at the left end of its bottom straight edge, raised by the
            // thickness. Its coordinates are symmetric about the origin.
            arcsHoleRg.PreStartpoint = new WinPoint(-width / 2.0, -height / 2.0 + thickness);

            // The bottom line runs across the full straight width at height −height/2 + thickness.
            arcsHoleRg.Segments.Add(new GALVENO.Geometry2D.LineSegment2D());
            arcsHoleRg.Segments[0].EndPoint = new WinPoint(width / 2.0, -height / 2.0 + thickness);

            arcsHoleRg.Segments.Add(new GALVENO.Geometry2D.CircularArcSegment2D());
            // The right arc goes from the bottom line's end to the top line's start. Its Point
            // lies on the arc at x = width/2 + (height/2 − thickness), so the hole's arc radius is
            // the outer radius less the thickness.
            arcsHoleRg.Segments[1].EndPoint = new WinPoint(width / 2.0, height / 2.0 - thickness);
            ((GALVENO.Geometry2D.CircularArcSegment2D)arcsHoleRg.Segments[1]).Point = new WinPoint(width / 2.0 + height / 2.0 - thickness, 0.0);

            // The top line runs back across the width at height/2 − thickness.
            arcsHoleRg.Segments.Add(new GALVENO.Geometry2D.LineSegment2D());
            arcsHoleRg.Segments[2].EndPoint = new WinPoint(-width / 2.0, height / 2.0 - thickness);

            arcsHoleRg.Segments.Add(new GALVENO.Geometry2D.CircularArcSegment2D());
            // The left arc mirrors the right one and ends at the start point, which closes the
            // hole.
            arcsHoleRg.Segments[3].EndPoint = new WinPoint(-width / 2.0, -height / 2.0 + thickness);
            ((GALVENO.Geometry2D.CircularArcSegment2D)arcsHoleRg.Segments[3]).Point = new WinPoint(-width / 2.0 - height / 2.0 + thickness, 0.0);

            // Adding the polyline as an opening makes the returned oval a wall of thickness t,
            // with inner height height − 2t.
            eachQuarterArc.Openings.Add(arcsHoleRg);

            #endregion

            return eachQuarterArc;
        }
    }
}
