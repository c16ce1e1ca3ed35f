/*
 * Places stress-check points on a rolled I-section and sets their shear coefficients from the
 * flange thickness, the web thickness and Arc. GetFibres passes the first component's outline to
 * GetFibresForCssPart. That method takes the outline's start point, the end of every segment
 * except the last, and two extra points at one shared height. CalculateStressCoefficientsInFibres
 * runs Calculate on every fibre, then sets coefficients by the fixed indexes 0 to 21. The outline
 * must therefore have 20 segments in the order those indexes assume: 20 outline points plus the
 * two extras. Fibres 10 to 19 repeat the assignments of fibres 0 to 9 one for one.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Collections.Generic;
using CI.Extension;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	class CssRolledIFibres : ICssFibresCreator
	{
		public CssRolledIFibres()
		{
		}

	    public IList<ICssFibre> GetFibres(Libraries.CrossSection.ICrossSection css)
	    {
	        IPolyLine2D border = css.Components.Items[0].Geometry.Outline;

            return this.GetFibresForCssPart(css, border);
	    }

        /// <summary>
        /// Fibre k, for k ≥ 1, is the end of segment k − 1; the last segment's end is skipped, so
        /// an outline with n segments gives n outline fibres.
        /// </summary>
        public IList<ICssFibre> GetFibresForCssPart(Libraries.CrossSection.ICrossSection css, IPolyLine2D outline)
        {
            IList<ICssFibre> fibres = new List<ICssFibre>();

            fibres.Add(outline.StartPoint.LorvaVelPointToFibre());

            for (int i = 0, iEnd = outline.Segments.Count - 1; i < iEnd; i++)
            {
                ISegment2D segment = outline.Segments[i];
                fibres.Add(segment.EndPoint.LorvaVelPointToFibre());
            }

            // Both extra fibres share a Y midway between the ends of segments 3 and 4; for
            // example, ends at Y = 150 and Y = −150 give 300 / 2 − 150 = 0. Their X values come
            // from the ends of segments 3 and 14. With 20 segments they land at indexes 20 and 21,
            // and Segments[14] needs at least 15 segments.
            fibres.Add(new LorvaVelPoint2D(outline.Segments[3].EndPoint.X, (outline.Segments[3].EndPoint.Y - outline.Segments[4].EndPoint.Y) / 2 + outline.Segments[4].EndPoint.Y).LorvaVelPointToFibre());
            fibres.Add(new LorvaVelPoint2D(outline.Segments[14].EndPoint.X, (outline.Segments[3].EndPoint.Y - outline.Segments[4].EndPoint.Y) / 2 + outline.Segments[4].EndPoint.Y).LorvaVelPointToFibre());
            
            return fibres;
        }

        public void CalculateStressCoefficientsInFibres(IList<Libraries.CrossSection.ICssFibre> fibres, Libraries.CrossSection.ICrossSection css)
	    {
            for (int i = 0, iEnd = fibres.Count; i < iEnd; i++)
            {
                fibres[i].Calculate(css.CssCharact);
            }

            IRegion2D section = css.Components.Items[0].Geometry;
            // The cast throws unless the first component is a CssSteelShapeIrec. The discretized
            // polygon is used by every directional SetStressCoeff call below.
            CssSteelShapeIrec geometry = (CssSteelShapeIrec)section;
            IPolygon2D polygon = new Region2DCharacteristics().CreateDiscretizedGeometry(section);
   
            // The fibres whose shear coefficients are both zeroed (0, 1, 8, 9, 10, 11, 18 and 19)
            // get only the overload that takes a thickness and CssCharact, with no polygon or
            // direction.
            fibres[0].TauXCoeff = 0;
            fibres[0].TauYCoeff = 0;
            fibres[0].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[1].TauXCoeff = 0;
            fibres[1].TauYCoeff = 0;
            fibres[1].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            // Fibres 2, 7, 12 and 17 take X shear through twice the flange thickness and get no Y
            // shear.
            fibres[2].SetStressCoeff(geometry.FlangeThickness * 2, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[2].TauYCoeff = 0;
            fibres[2].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[3].SetStressCoeff(geometry.FlangeThickness, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            // The Y width here is 2·Arc plus the web thickness; for example, Arc = 21 and web
            // thickness 7.1 give 49.1.
            fibres[3].SetStressCoeff((geometry.Arc * 2 + geometry.WebThickness), polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[3].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            // Fibres 4, 5, 14 and 15 reverse the widths: X gets 2·Arc + 2·flange thickness and Y
            // gets the web thickness. Their thickness-only call also uses the web thickness
            // instead of the flange thickness.
            fibres[4].SetStressCoeff((geometry.Arc * 2 + 2 * geometry.FlangeThickness), polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[4].SetStressCoeff(geometry.WebThickness, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[4].SetStressCoeff(geometry.WebThickness, css.CssCharact);

            fibres[5].SetStressCoeff((geometry.Arc * 2 + 2 * geometry.FlangeThickness), polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[5].SetStressCoeff(geometry.WebThickness, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[5].SetStressCoeff(geometry.WebThickness, css.CssCharact);

            // Fibres 6, 13 and 16 cut X with a single flange thickness, as fibre 3 does.
            fibres[6].SetStressCoeff(geometry.FlangeThickness, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[6].SetStressCoeff((geometry.Arc * 2 + geometry.WebThickness), polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[6].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[7].SetStressCoeff(geometry.FlangeThickness * 2, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[7].TauYCoeff = 0;
            fibres[7].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            // Fibres 8 and 9 match fibres 0 and 1, with both shear components zeroed.
            fibres[8].TauXCoeff = 0;
            fibres[8].TauYCoeff = 0;
            fibres[8].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[9].TauXCoeff = 0;
            fibres[9].TauYCoeff = 0;
            fibres[9].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[10].TauXCoeff = 0;
            fibres[10].TauYCoeff = 0;
            fibres[10].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[11].TauXCoeff = 0;
            fibres[11].TauYCoeff = 0;
            fibres[11].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[12].SetStressCoeff(geometry.FlangeThickness * 2, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[12].TauYCoeff = 0;
            fibres[12].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[13].SetStressCoeff(geometry.FlangeThickness, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[13].SetStressCoeff((geometry.Arc * 2 + geometry.WebThickness), polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[13].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[14].SetStressCoeff((geometry.Arc * 2 + 2 * geometry.FlangeThickness), polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[14].SetStressCoeff(geometry.WebThickness, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[14].SetStressCoeff(geometry.WebThickness, css.CssCharact);

            fibres[15].SetStressCoeff((geometry.Arc * 2 + 2 * geometry.FlangeThickness), polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[15].SetStressCoeff(geometry.WebThickness, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[15].SetStressCoeff(geometry.WebThickness, css.CssCharact);

            fibres[16].SetStressCoeff(geometry.FlangeThickness, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[16].SetStressCoeff((geometry.Arc * 2 + geometry.WebThickness), polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[16].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[17].SetStressCoeff(geometry.FlangeThickness * 2, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            fibres[17].TauYCoeff = 0;
            fibres[17].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[18].TauXCoeff = 0;
            fibres[18].TauYCoeff = 0;
            fibres[18].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            fibres[19].TauXCoeff = 0;
            fibres[19].TauYCoeff = 0;
            fibres[19].SetStressCoeff(geometry.FlangeThickness, css.CssCharact);

            // Fibres 20 and 21, the two extra points from GetFibresForCssPart, take only Y shear
            // across the web thickness, and their X shear is zeroed.
            fibres[20].TauXCoeff = 0;
            fibres[20].SetStressCoeff(geometry.WebThickness, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[20].SetStressCoeff(geometry.WebThickness, css.CssCharact);

            fibres[21].TauXCoeff = 0;
            fibres[21].SetStressCoeff(geometry.WebThickness, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            fibres[21].SetStressCoeff(geometry.WebThickness, css.CssCharact);
        }
	}
}
