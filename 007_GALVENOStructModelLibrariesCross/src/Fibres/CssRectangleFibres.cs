using System;
using System.Collections.Generic;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection.Extensions;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Fibres for the rectangular cross section class
    /// </summary>
    internal class CssRectangleFibres : ICssFibresCreator
    {
        /// <summary>
        /// Gets the list of fibres for cross section.
        /// </summary>
        /// <param name="css">Cross section.</param>
        public IList<ICssFibre> GetFibres(ICrossSection css)
        {
            var fibres = new List<ICssFibre>();
            IPolyLine2D polyLine = css.Components.Items[0].Geometry.Outline;
            // The order is fixed: the four corners come in the order of the outline, followed by
            // the centre of gravity. CalculateStressCoefficientsInFibres addresses them by index 0
            // to 4, and the outline must have at least three segments.
            fibres.Add(polyLine.StartPoint.GetFibre()); // left-bottom
            fibres.Add(polyLine.Segments[0].EndPoint.GetFibre()); // right-bottom
            fibres.Add(polyLine.Segments[1].EndPoint.GetFibre()); // right-top
            fibres.Add(polyLine.Segments[2].EndPoint.GetFibre()); // left-top
            fibres.Add(new IdaComPoint2D(css.CssCharact.Cgx, css.CssCharact.Cgy).GetFibre()); // cg 
            return fibres;
        }
                
        /// <summary>
        /// Calculates the stress coefficient in fibres.
        /// </summary>
        /// <param name="fibres">List fibres that will be calculated.</param>
        /// <param name="css">Cross section.</param>
        public void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
        {
            for (int i = 0, ii = fibres.Count; i < ii; i++)
            {
                fibres[i].CalculateStressCoefficients(css.CssCharact);
            }
            
            var shape = new List<IRegion2D>(css.Components.Items.Count);
            foreach (var component in css.Components.Items)
            {
                shape.Add(component.Geometry);
            }

            // b is the shorter side of the rectangle, for example 0.2 for a 0.2 x 0.5 section, and
            // it drives the torsion adjustment.
            var b = Math.Min((css.Components.Items[0].Geometry as Rectangle2D).Height, (css.Components.Items[0].Geometry as Rectangle2D).Width);
            // angle point on the outline i.e. also node...
            fibres[0].TauXCoeff = 0;
            fibres[0].TauYCoeff = 0;
            fibres[0].AdjustTorsionStressCoefficient(b, css.CssCharact);
            fibres[1].TauXCoeff = 0;
            fibres[1].TauYCoeff = 0;
            fibres[1].AdjustTorsionStressCoefficient(b, css.CssCharact);
            fibres[2].TauXCoeff = 0;
            fibres[2].TauYCoeff = 0;
            fibres[2].AdjustTorsionStressCoefficient(b, css.CssCharact);
            fibres[3].TauXCoeff = 0;
            fibres[3].TauYCoeff = 0;
            fibres[3].AdjustTorsionStressCoefficient(b, css.CssCharact);

            // calculating torsion stress τt = G*r*ω,z
            fibres[4].CalculateTorsionStressCoefficient(shape, css.CssCharact, new Cut(fibres[4].Position, new IdaComVector2D(0, 1)), StressPointCalculator.Direction.X); 
            fibres[4].CalculateTorsionStressCoefficient(shape, css.CssCharact, new Cut(fibres[4].Position, new IdaComVector2D(1, 0)), StressPointCalculator.Direction.Y);
            fibres[4].AdjustTorsionStressCoefficient(b, css.CssCharact);
        }
    }
}
