/*
 * Places ten stress-check fibres on a welded I-section made of three plate components and computes
 * their yield stress, shear and torsion coefficients. GetFibres takes points from the outlines of
 * components 0, 1 and 2 in a fixed order. CalculateStressCoefficientsInFibres relies on that order
 * by addressing fibres 0 to 9 by index. Fibres 5, 7 and 9 take their tau coefficients from fibres
 * 4, 6 and 8, so each source fibre must be computed before its copy. Every flange torsion
 * coefficient uses Tf1.
 */
using GALVENO.Geometry2D;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    class CssWeldedIFibres : ICssFibresCreator
    {
        public CssWeldedIFibres()
        {
        }

        /// <summary>
        /// Function creating fibres
        /// </summary>
        /// <param name="css">Cross-section</param>
        /// <returns>Structure containing fibres</returns>
        public IList<ICssFibre> GetFibres(ICrossSection css)
        {
            List<ICssFibre> fibres = new List<ICssFibre>();
            IPolyLine2D topFlangeShape = css.Components.Items[0].Geometry.Outline;
            IPolyLine2D webShape = css.Components.Items[1].Geometry.Outline;
            IPolyLine2D bottomFlangeShape = css.Components.Items[2].Geometry.Outline;

            fibres.Add(webShape.StartPoint.ToCssFibre());
            fibres.Add(webShape.Segments[0].EndPoint.ToCssFibre());
            fibres.Add(topFlangeShape.Segments[2].EndPoint.ToCssFibre());
            fibres.Add(topFlangeShape.Segments[1].EndPoint.ToCssFibre());

            // Fibre 4 takes the X of the end of segment 1 and a Y halfway between that point and
            // the start point; for example, Y = 100 and 90 give 95.
            fibres.Add(new IdaComPoint2D(bottomFlangeShape.Segments[1].EndPoint.X, (bottomFlangeShape.StartPoint.Y + bottomFlangeShape.Segments[1].EndPoint.Y) / 2).ToCssFibre());
            // Fibre 5 uses the start X, with Y halfway between the ends of segments 0 and 2.
            fibres.Add(new IdaComPoint2D(bottomFlangeShape.StartPoint.X, (bottomFlangeShape.Segments[0].EndPoint.Y + bottomFlangeShape.Segments[2].EndPoint.Y) / 2).ToCssFibre());
            // Fibres 6 and 7 lie on X = 0 at the Y of component 2's points.
            fibres.Add(new IdaComPoint2D(0, bottomFlangeShape.Segments[1].EndPoint.Y).ToCssFibre());
            fibres.Add(new IdaComPoint2D(0, bottomFlangeShape.StartPoint.Y).ToCssFibre());

            // Fibres 8 and 9 are X midpoints of the web corner pair and the top corner pair, each
            // kept at the Y of one of its corners.
            fibres.Add(new IdaComPoint2D((webShape.Segments[0].EndPoint.X + webShape.StartPoint.X) / 2, webShape.StartPoint.Y).ToCssFibre());
            fibres.Add(new IdaComPoint2D((topFlangeShape.Segments[2].EndPoint.X + topFlangeShape.Segments[1].EndPoint.X) / 2, topFlangeShape.Segments[1].EndPoint.Y).ToCssFibre());
            return fibres;
        }

        /// <summary>
        /// Function calculates coefficients for fibres
        /// </summary>
        /// <param name="fibres">Structure containing cross-section fibres</param>
        /// <param name="css">Cross-section</param>
        public void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
        {
            for (int i = 0, count = fibres.Count; i < count; i++)
                fibres[i].SetYieldStress(css.CssCharact);

            // This is a direct cast, so any other cross-section type throws InvalidCastException;
            // cssWIAsym gives access to Tf1 and Tw.
            CrossSectionWeldedI cssWIAsym = (CrossSectionWeldedI)css;
            // All three shear integrations below use this full list of component regions.
            IList<IRegion2D> geometry = new List<IRegion2D>(css.Components.Items.Count);
            foreach (var comp in css.Components.Items)
            {
                geometry.Add(comp.Geometry);
            }

            //calculation of stress coefficients

            fibres[0].TauXCoeff = 0;
            fibres[0].TauYCoeff = 0;
            // Fibres 0 to 3 have zero shear coefficients, and their torsion coefficient uses Tf1.
            fibres[0].SigmaTCoeff = fibres[0].CalcSigmaTCoeff(cssWIAsym.Tf1, css.CssCharact);

            fibres[1].TauXCoeff = 0;
            fibres[1].TauYCoeff = 0;
            fibres[1].SigmaTCoeff = fibres[1].CalcSigmaTCoeff(cssWIAsym.Tf1, css.CssCharact);

            fibres[2].TauXCoeff = 0;
            fibres[2].TauYCoeff = 0;
            fibres[2].SigmaTCoeff = fibres[2].CalcSigmaTCoeff((cssWIAsym.Tf1), css.CssCharact);

            fibres[3].TauXCoeff = 0;
            fibres[3].TauYCoeff = 0;
            fibres[3].SigmaTCoeff = fibres[3].CalcSigmaTCoeff(cssWIAsym.Tf1, css.CssCharact);

            fibres[4].TauXCoeff = 0;
            // Shear in Y at fibre 4 uses a cut along (1, 0) through the fibre, integrating the
            // left side over all components.
            fibres[4].TauYCoeff = StressPointCalculator.CalculateCoeffTauYFibres(fibres[4], geometry, css.CssCharact, new Cut(fibres[4].Position, new IdaComVector2D(1, 0), IntegrationSide.Left), StressPointCalculator.Direction.Y);
            fibres[4].SigmaTCoeff = fibres[4].CalcSigmaTCoeff(cssWIAsym.Tw, css.CssCharact);

            // Fibre 5 mirrors fibre 4's tau values. This includes TauTCoeff, which this method
            // leaves at whatever fibre 4 already held.
            fibres[5].TauTCoeff = fibres[4].TauTCoeff;
            fibres[5].TauXCoeff = fibres[4].TauXCoeff;
            fibres[5].TauYCoeff = fibres[4].TauYCoeff;

            fibres[6].TauXCoeff = 0;
            // Fibre 6 is handled like fibre 4, and fibre 7 copies it below.
            fibres[6].TauYCoeff = StressPointCalculator.CalculateCoeffTauYFibres(fibres[6], geometry, css.CssCharact, new Cut(fibres[6].Position, new IdaComVector2D(1, 0), IntegrationSide.Left), StressPointCalculator.Direction.Y);
            fibres[6].SigmaTCoeff = fibres[6].CalcSigmaTCoeff(cssWIAsym.Tw, css.CssCharact);

            fibres[7].TauTCoeff = fibres[6].TauTCoeff;
            fibres[7].TauXCoeff = fibres[6].TauXCoeff;
            fibres[7].TauYCoeff = fibres[6].TauYCoeff;

            // Shear in X at fibre 8 cuts along (0, 1) and passes Tf1 * 2 as the thickness
            // argument; for example, Tf1 = 12 gives 24.
            fibres[8].TauXCoeff = StressPointCalculator.CalculateCoeffTauXFibres(fibres[8], geometry, css.CssCharact, new Cut(fibres[8].Position, new IdaComVector2D(0, 1), IntegrationSide.Left), StressPointCalculator.Direction.X, cssWIAsym.Tf1 * 2);
            fibres[8].TauYCoeff = 0;
            fibres[8].SigmaTCoeff = fibres[8].CalcSigmaTCoeff(cssWIAsym.Tf1, css.CssCharact);

            // Fibre 9 copies fibre 8's three tau coefficients, so fibre 8 must be computed first.
            fibres[9].TauTCoeff = fibres[8].TauTCoeff;
            fibres[9].TauXCoeff = fibres[8].TauXCoeff;
            fibres[9].TauYCoeff = fibres[8].TauYCoeff;
        }
    }
}
