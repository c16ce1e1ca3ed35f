/*
 * Builds a user-defined effective thin-walled cross-section for torsion checks on a reinforced
 * section. It takes the width, height and effective wall thickness from IAlternativeTorsionCss and
 * the height of a section component. It derives the wall centreline sizes x and y, then builds
 * three outputs: a rectangular ring region, its centreline rectangle and a torsion stirrup. Each
 * rejected input adds a ReinfSectiEffCssNotCreatedUserParamWrong message carrying the torsion
 * moment and returns false.
 */
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using System;
using System.Linq;
using System.Windows;

using GALVENO.Common;

using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.MemberData.Common;
using GALVENO.ServicesCommon.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.StructModel.DataModel.LoadHistory;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Model;
using GALVENO.StructModel.StructuralAnalysis;

namespace GALVENO.Services.MemberData.Concrete
{
    // Вычисления для расчетов на кручение
    // ============================================================
    public partial class TorsionDataCalculation
    {
        #region TORSION CSS  Alternative

        /// <summary>
        /// Returns true once the regions and stirrup are built. On a false return the out values
        /// keep the null and zero defaults set at entry.
        /// </summary>
        private static Boolean CreateAlternativeCssByUserSetting(IReinforcedSectModel model,
                                                            IReinforcedSection reinfSection,
                                                            Double? torsionMoment,
                                                            ICalculationSetup concSetup,
                                                            INonConformityInSection nonConformity,
                                                            IAlternativeTorsionCss torsionCssData,
                                                            out IOneStirrup torsionStirrup,
                                                            out IRegion2D cssRegion,
                                                            out IRegion2D regionInAxis,
                                                            out Double effCssThickness)
        {
            // Every out parameter must be assigned before any return, so these defaults are what
            // callers see after each early exit.
            torsionStirrup = null;
            cssRegion = null;
            regionInAxis = null;
            effCssThickness = 0.0;

            IAlternativeTorsionCss torsionParams = torsionCssData;

            // A missing parameter set returns false without adding a message, unlike the checks
            // below.
            if (torsionCssData == null)
            {
                return false;
            }

            // A zero or NaN value in any of the three user dimensions rejects the input, since the
            // later ratios and coordinates would divide by or build from them.
            if (torsionParams.Width.EqualWithPrecision(0.0) ||
                torsionParams.Width.IsNaN() ||
                torsionParams.Height.EqualWithPrecision(0.0) ||
                torsionParams.Height.IsNaN() ||
                torsionParams.ThicknessEffective.EqualWithPrecision(0.0) ||
                torsionParams.ThicknessEffective.IsNaN())
            { 
                concSetup.AddMessage(nonConformity, typeof(ReinfSectiEffCssNotCreatedUserParamWrong), torsionMoment);
                return false;
            }

            double h;
            double b1;
            double x;
            double y;
            // Despite its name, this is used only as the largest allowed ratio between x and y.
            double distBetweenBorderAndAxis = 10000.0;
            PolyLine2D axis;
            ObservableList<IPolyLine2D> holes;
            PolyLine2D imaginaryAxis;

            // Orders the unsupported section components by bounding-box height, ascending, so
            // FirstOrDefault picks the lowest one and its bounds supply the reference height.
            Rect crossSectBound = reinfSection.Contour.ExtSectModelGen.GetUnsupportedCssComponents().Select(c => c.Region).OrderBy(g =>
            {
                Rect ggg = g.Outline.Bounding;

                return ggg.Height;
            }).FirstOrDefault().Outline.Bounding;

            double crosssectHeight = crossSectBound.Height;

            if (crosssectHeight.IsNaN(1.0e-9))
            {
                concSetup.AddMessage(nonConformity, typeof(ReinfSectiEffCssNotCreatedUserParamWrong), torsionMoment);
                return false;
            }

            // s is the user width relative to the section height. x and y start at zero and come
            // back through ref, so a result still at zero is caught below.
            double s = torsionParams.Width / crosssectHeight;
            y = 0.0;
            x = 0.0;
            ReinfSectiEffCss.CalcAlternativeXYForTorsionCssByUserSettings(s, crosssectHeight, torsionParams.Width, torsionParams.Height, ref x, ref y);

            if ((x.EqualWithPrecision(0.0)) || (y.EqualWithPrecision(0.0)))
            {
                concSetup.AddMessage(nonConformity, typeof(ReinfSectiEffCssNotCreatedUserParamWrong), torsionMoment);
                return false;
            }

            // Rejects a centreline rectangle more than 10000 times longer on one side than the
            // other, for example x = 1 with y = 20000.
            if ((((x / y).IsGreater(distBetweenBorderAndAxis)) || ((y / x).IsGreater(distBetweenBorderAndAxis))))
            {
                concSetup.AddMessage(nonConformity, typeof(ReinfSectiEffCssNotCreatedUserParamWrong), torsionMoment);
                return false;
            }

            // The wall may be as thick as the smaller centreline size but not thicker. Equal
            // values pass here and give a solid region below.
            if ((torsionParams.ThicknessEffective.IsGreater(y)) || (torsionParams.ThicknessEffective.IsGreater(x)))
            {
                concSetup.AddMessage(nonConformity, typeof(ReinfSectiEffCssNotCreatedUserParamWrong), torsionMoment);
                return false;
            }
            

            // The outer edge lies half a wall thickness outside the centreline on each side.
            // Example: x = 400, y = 300, t = 50 gives h = 450 and b1 = 350, with corners at ±175
            // and ±225.
            h = x + torsionParams.ThicknessEffective;
            b1 = y + torsionParams.ThicknessEffective;

            axis = new PolyLine2D(4);
            axis.Add(new Point(-b1 / 2, h / 2));
            axis.Holes.Add(new PolyLine2D(new Point(-b1 / 2, -h / 2)));
            axis.Holes.Add(new PolyLine2D(new Point(b1 / 2, -h / 2)));
            axis.Holes.Add(new PolyLine2D(new Point(b1 / 2, h / 2)));
            axis.Holes.Add(new PolyLine2D(new Point(-b1 / 2, h / 2)));

            holes = new ObservableList<IPolyLine2D>();

            // The inner hole is made only when t is strictly less than both x and y. With the
            // example values it is 250 by 350, leaving a 50-thick ring.
            if ((torsionParams.ThicknessEffective.IsLesser(y)) && (torsionParams.ThicknessEffective.IsLesser(x)))
            { 
                h = x - torsionParams.ThicknessEffective;
                b1 = y - torsionParams.ThicknessEffective;
                imaginaryAxis = new PolyLine2D(4);
                imaginaryAxis.Add(new Point(-b1 / 2, h / 2));
                imaginaryAxis.Holes.Add(new PolyLine2D(new Point(-b1 / 2, -h / 2)));
                imaginaryAxis.Holes.Add(new PolyLine2D(new Point(b1 / 2, -h / 2)));
                imaginaryAxis.Holes.Add(new PolyLine2D(new Point(b1 / 2, h / 2)));
                imaginaryAxis.Holes.Add(new PolyLine2D(new Point(-b1 / 2, h / 2)));
                holes.Add(imaginaryAxis);
            }

            cssRegion = RegionFactory.CreateRegion(axis, holes);

            // The centreline rectangle, y wide along X and x high along Y, is built separately and
            // returned as regionInAxis.
            axis = new PolyLine2D(4);
            axis.Add(new Point(-y / 2, x / 2));
            axis.Holes.Add(new PolyLine2D(new Point(-y / 2, -x / 2)));
            axis.Holes.Add(new PolyLine2D(new Point(y / 2, -x / 2)));
            axis.Holes.Add(new PolyLine2D(new Point(y / 2, x / 2)));
            axis.Holes.Add(new PolyLine2D(new Point(-y / 2, x / 2)));

            regionInAxis = RegionFactory.CreateRegion(axis);

            effCssThickness = torsionParams.ThicknessEffective;
            // The stirrup is sized to the outer rectangle, (y + t) by (x + t), together with the
            // user thickness, additional coverage and stirrup settings.
            torsionStirrup = new OneStirrup(y + torsionParams.ThicknessEffective, x + torsionParams.ThicknessEffective, torsionParams.ThicknessEffective, torsionParams.Thickness, torsionParams.AdditionalCoverage, torsionParams.TorsionStirrup,  model, reinfSection);
            if (torsionStirrup == null)
            {
                concSetup.AddMessage(nonConformity, typeof(ReinfSectiEffCssNotCreatedStirrupParamWrong), torsionMoment);
            }
            return true;


        }

        #endregion TORSION CSS  Alternative
    }
}
