/*
 * Places ten stress-check fibres on an asymmetric welded I-section built from three plate
 * components, then computes each fibre's yield stress and stress coefficients. GetFibres reads the
 * outlines of components 0, 1 and 2 (held as topFlangeShape, webShape and bottomFlangeShape). It
 * takes corner points, points at centroid height Cgy, points on X = 0 and midpoints between pairs
 * of corners. CalculateStressCoefficientsInFibres indexes the list by position, so it needs the
 * exact order GetFibres produces. Shear coefficients come from StressPointCalculator using a cut
 * through the fibre with integration on its left side, and some fibres copy a neighbour's values.
 */
using GALVENO.Geometry2D;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Class of fibres for "standard Cross-section shape - WeldedIAsym"
    /// </summary>
    class CssWeldedIAsymFibres : ICssFibresCreator
    {
        public CssWeldedIAsymFibres()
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

            // Fibres 0 and 1 come from the outline of component 1, and fibres 2 and 3 from
            // component 0.
            fibres.Add(webShape.StartPoint.ToCssFibre());
            fibres.Add(webShape.Segments[0].EndPoint.ToCssFibre());
            fibres.Add(topFlangeShape.Segments[2].EndPoint.ToCssFibre());
            fibres.Add(topFlangeShape.Segments[1].EndPoint.ToCssFibre());

            // Fibres 4 and 5 take X from component 2's points and Y from the centroid height Cgy.
            fibres.Add(new IdaComPoint2D(bottomFlangeShape.Segments[1].EndPoint.X, css.CssCharact.Cgy).ToCssFibre());
            fibres.Add(new IdaComPoint2D(bottomFlangeShape.StartPoint.X, css.CssCharact.Cgy).ToCssFibre());
            // Fibres 6 and 7 lie on X = 0 at the Y of component 2's points.
            fibres.Add(new IdaComPoint2D(0, bottomFlangeShape.Segments[1].EndPoint.Y).ToCssFibre());
            fibres.Add(new IdaComPoint2D(0, bottomFlangeShape.StartPoint.Y).ToCssFibre());

            // Fibre 8 lies halfway in X between the points of fibres 0 and 1, at the web start Y;
            // for example, X = -6 and 6 give 0. Fibre 9 is the same kind of midpoint for fibres 2
            // and 3.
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
            // the cast gives access to Tf1, Tf2Top and Tw.
            CrossSectionWeldedIAsym cssWIAsym = (CrossSectionWeldedIAsym)css;
            // The full list of component regions is integrated for the shear at fibres 4 and 6.
            IList<IRegion2D> geometry = new List<IRegion2D>(css.Components.Items.Count);
            foreach (var comp in css.Components.Items)
            {
                geometry.Add(comp.Geometry);
            }
            // These single-region lists serve the fibre 8 and fibre 9 integrations: geometry_Temp
            // holds only component 1 and geometry_Temp2 only component 0.
            IList<IRegion2D> geometry_Temp = new List<IRegion2D>(1);
            geometry_Temp.Add(css.Components.Items[1].Geometry);
            IList<IRegion2D> geometry_Temp2 = new List<IRegion2D>(1);
            geometry_Temp2.Add(css.Components.Items[0].Geometry);
            //calculation of stress coefficients
            fibres[0].TauXCoeff = 0;
            fibres[0].TauYCoeff = 0;
            // Fibres 0 to 3 get zero shear coefficients. Torsion uses Tf1 for fibres 0 and 1 and
            // Tf2Top for fibres 2 and 3.
            fibres[0].SigmaTCoeff = fibres[0].CalcSigmaTCoeff(cssWIAsym.Tf1, css.CssCharact);

            fibres[1].TauXCoeff = 0;
            fibres[1].TauYCoeff = 0;
            fibres[1].SigmaTCoeff = fibres[1].CalcSigmaTCoeff(cssWIAsym.Tf1, css.CssCharact);

            fibres[2].TauXCoeff = 0;
            fibres[2].TauYCoeff = 0;
            fibres[2].SigmaTCoeff = fibres[2].CalcSigmaTCoeff(cssWIAsym.Tf2Top, css.CssCharact);

            fibres[3].TauXCoeff = 0;
            fibres[3].TauYCoeff = 0;
            fibres[3].SigmaTCoeff = fibres[3].CalcSigmaTCoeff(cssWIAsym.Tf2Top, css.CssCharact);

            fibres[4].TauXCoeff = 0;
            // The cut through fibre 4 runs along direction (1, 0), and the calculator integrates
            // the regions on the left side of that cut.
            fibres[4].TauYCoeff = StressPointCalculator.CalculateCoeffTauYFibres(fibres[4], geometry, css.CssCharact, new Cut(fibres[4].Position, new IdaComVector2D(1, 0), IntegrationSide.Left), StressPointCalculator.Direction.Y);
            fibres[4].SigmaTCoeff = fibres[4].CalcSigmaTCoeff(cssWIAsym.Tw, css.CssCharact);

            // Fibre 5 copies fibre 4's values, so fibre 4 must be computed first. Its TauTCoeff is
            // whatever fibre 4 already holds, since this method does not assign it.
            fibres[5].TauTCoeff = fibres[4].TauTCoeff;
            fibres[5].TauXCoeff = fibres[4].TauXCoeff;
            fibres[5].TauYCoeff = fibres[4].TauYCoeff;

            fibres[6].TauXCoeff = 0;
            fibres[6].TauYCoeff = StressPointCalculator.CalculateCoeffTauYFibres(fibres[6], geometry, css.CssCharact, new Cut(fibres[6].Position, new IdaComVector2D(1, 0), IntegrationSide.Left), StressPointCalculator.Direction.Y);
            fibres[6].SigmaTCoeff = fibres[6].CalcSigmaTCoeff(cssWIAsym.Tw, css.CssCharact);

            // Fibre 7 takes the same copy from fibre 6, which must therefore be computed first.
            fibres[7].TauXCoeff = fibres[6].TauXCoeff;
            fibres[7].TauYCoeff = fibres[6].TauYCoeff;
            fibres[7].TauTCoeff = fibres[6].TauTCoeff;

            // Shear in X at fibre 8 integrates only component 1 across a cut along (0, 1), with
            // Tf1 as the thickness argument.
            fibres[8].TauXCoeff = StressPointCalculator.CalculateCoeffTauXFibres(fibres[8], geometry_Temp, css.CssCharact, new Cut(fibres[8].Position, new IdaComVector2D(0, 1), IntegrationSide.Left), StressPointCalculator.Direction.X, cssWIAsym.Tf1);
            fibres[8].TauYCoeff = 0;
            fibres[8].SigmaTCoeff = fibres[8].CalcSigmaTCoeff(cssWIAsym.Tf1, css.CssCharact);

            // Fibre 9 is handled the same way, on component 0 alone with Tf2Top.
            fibres[9].TauXCoeff = StressPointCalculator.CalculateCoeffTauXFibres(fibres[9], geometry_Temp2, css.CssCharact, new Cut(fibres[9].Position, new IdaComVector2D(0, 1), IntegrationSide.Left), StressPointCalculator.Direction.X, cssWIAsym.Tf2Top);
            fibres[9].TauYCoeff = fibres[9].TauYCoeff;
            fibres[9].SigmaTCoeff = fibres[9].CalcSigmaTCoeff(cssWIAsym.Tf2Top, css.CssCharact);
        }
    }
}
