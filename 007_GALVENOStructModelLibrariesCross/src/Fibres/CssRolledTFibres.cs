/*
 * Picks nine stress-check points (fibres) on a rolled T cross-section, then sets each one's yield
 * stress and its shear and torsion coefficients. GetFibres reads the outline of the first
 * component and takes points at fixed segment indices. It also adds points moved onto the centroid
 * lines Cgx and Cgy. CalculateStressCoefficientsInFibres must receive that same list in that same
 * order, because it addresses fibres 0 to 8 by index and gives each a thickness chosen for its
 * position. It reads the first component's geometry again, as CssSteelShapeTrec, for the plate
 * thicknesses and root radius.
 */
using GALVENO.Geometry2D;
using System.Collections.Generic;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <inheritdoc />
    class CssRolledTFibres : ICssFibresCreator
    {
        /// <summary>
        /// Standart constructor
        /// </summary>
        public CssRolledTFibres()
        {
        }

        /// <summary>
        /// Function that computes fibre points from defined cross-section shape
        /// </summary>
        /// <param name="css">Cross-section</param>
        /// <returns>structure containing the fibre points</returns>
        public IList<ICssFibre> GetFibres(ICrossSection css)
        {
            List<ICssFibre> fibres = new List<ICssFibre>();
            // Only the first component is used, and its outline must have at least 13 segments, or
            // the Segments[12] access below fails.
            IPolyLine2D crossSectionShape = css.Components.Items[0].Geometry.Outline;

            //definition of points in crossSectionShape
            fibres.Add(crossSectionShape.StartPoint.ToCssFibre());
            fibres.Add(crossSectionShape.Segments[5].EndPoint.ToCssFibre());
            fibres.Add(crossSectionShape.Segments[6].EndPoint.ToCssFibre());
            fibres.Add(crossSectionShape.Segments[12].EndPoint.ToCssFibre());
            // Fibres 4 and 5 keep the X of the segment 4 and segment 8 end points but are moved to
            // the centroid height Cgy, where their shear coefficients are computed below.
            fibres.Add(new IdaComPoint2D(crossSectionShape.Segments[4].EndPoint.X, css.CssCharact.Cgy).ToCssFibre());
            fibres.Add(new IdaComPoint2D(crossSectionShape.Segments[8].EndPoint.X, css.CssCharact.Cgy).ToCssFibre());
            // Fibre 6 sits at the centroid X (Cgx) on the horizontal line through the outline's
            // start point.
            fibres.Add(new IdaComPoint2D(css.CssCharact.Cgx, crossSectionShape.StartPoint.Y).ToCssFibre());
            fibres.Add(crossSectionShape.Segments[2].EndPoint.ToCssFibre());
            // Fibre 8 uses the same end point as fibre 5, but at its real Y rather than at Cgy.
            fibres.Add(crossSectionShape.Segments[8].EndPoint.ToCssFibre());

            return fibres;
        }

        /// <summary>
        /// Function calculates stress coefficients in all the fibres located in defined cross-section shape
        /// </summary>
        /// <param name="fibres">Structure containing the fibres</param>
        /// <param name="css">Cross-section</param>
        public void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
        {
            // Yield stress is set on every fibre from the section characteristics before any
            // coefficient is written.
            for (int i = 0; i < fibres.Count; i++)
                fibres[i].SetYieldStress(css.CssCharact);

            IRegion2D shape = css.Components.Items[0].Geometry;
            // This is a direct cast, so a first component whose geometry is not CssSteelShapeTrec
            // throws InvalidCastException here.
            CssSteelShapeTrec shapeTrec = (CssSteelShapeTrec)shape;
            // The discretized polygon is built once and shared by every shear-coefficient call
            // below.
            IPolygon2D discreteShape = new Region2DCharacteristics().CreateDiscretizedGeometry(shape);

            //stress coefficients calculation

            #region Fibre0
            fibres[0].TauXCoeff = 0;
            // Fibres 0 to 3 get zero shear coefficients and only a torsion coefficient. Fibres 0
            // and 3 use Tf and fibres 1 and 2 use Tw.
            fibres[0].TauYCoeff = 0;
            fibres[0].SigmaTCoeff = fibres[0].CalcSigmaTCoeff((shapeTrec.Tf), css.CssCharact);
            #endregion

            #region Fibre1
            fibres[1].TauXCoeff = 0;
            fibres[1].TauYCoeff = 0;
            fibres[1].SigmaTCoeff = fibres[1].CalcSigmaTCoeff((shapeTrec.Tw), css.CssCharact);
            #endregion

            #region Fibre2
            fibres[2].TauXCoeff = 0;
            fibres[2].TauYCoeff = 0;
            fibres[2].SigmaTCoeff = fibres[2].CalcSigmaTCoeff((shapeTrec.Tw), css.CssCharact);
            #endregion

            #region Fibre3
            fibres[3].TauXCoeff = 0;
            fibres[3].TauYCoeff = 0;
            fibres[3].SigmaTCoeff = fibres[3].CalcSigmaTCoeff(shapeTrec.Tf, css.CssCharact);
            #endregion

            #region Fibre4
            fibres[4].TauXCoeff = 0;
            // Shear in Y at the fibre is computed through the discretized shape with the web
            // thickness Tw.
            fibres[4].TauYCoeff = StressPointCalculator.CalculateCoeffTauYFibres(fibres[4], (shapeTrec.Tw), discreteShape, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[4].SigmaTCoeff = fibres[4].CalcSigmaTCoeff((shapeTrec.Tw), css.CssCharact);
            #endregion

            #region Fibre5
            fibres[5].TauXCoeff = 0;
            fibres[5].TauYCoeff = StressPointCalculator.CalculateCoeffTauYFibres(fibres[5], (shapeTrec.Tw), discreteShape, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[5].SigmaTCoeff = fibres[5].CalcSigmaTCoeff((shapeTrec.Tw), css.CssCharact);
            #endregion

            #region Fibre6
            // Shear in X passes R + Tf, the root radius added to the flange thickness; for
            // example, R = 8 and Tf = 10 give 18.
            fibres[6].TauXCoeff = StressPointCalculator.CalculateCoeffTauXFibres(fibres[6], (shapeTrec.R + shapeTrec.Tf), discreteShape, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[6].TauYCoeff = 0;
            fibres[6].SigmaTCoeff = fibres[6].CalcSigmaTCoeff(shapeTrec.Tf, css.CssCharact);
            #endregion

            #region Fibre7
            // Fibres 7 and 8 get both shear components, X with R + Tf and Y with Tw, and their
            // torsion coefficient uses Tw.
            fibres[7].TauXCoeff = StressPointCalculator.CalculateCoeffTauXFibres(fibres[7], (shapeTrec.R + shapeTrec.Tf), discreteShape, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[7].TauYCoeff = StressPointCalculator.CalculateCoeffTauYFibres(fibres[7], (shapeTrec.Tw), discreteShape, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[7].SigmaTCoeff = fibres[7].CalcSigmaTCoeff((shapeTrec.Tw), css.CssCharact);
            #endregion

            #region Fibre8
            fibres[8].TauXCoeff = StressPointCalculator.CalculateCoeffTauXFibres(fibres[8], (shapeTrec.R + shapeTrec.Tf), discreteShape, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[8].TauYCoeff = StressPointCalculator.CalculateCoeffTauYFibres(fibres[8], (shapeTrec.Tw), discreteShape, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[8].SigmaTCoeff = fibres[8].CalcSigmaTCoeff((shapeTrec.Tw), css.CssCharact);
            #endregion
        }
    }
}
