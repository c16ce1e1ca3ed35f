/*
 * Places stress-check points on a rectangular hollow section and sets their shear and torsion
 * coefficients by comparing coordinates. GetFibres takes the outline start, the end of every
 * segment, and three extra points: two level with the centroid and one at the height of segment
 * 4's end. CalculateStressCoefficientsInFibres runs Calculate on each fibre first. It then zeroes
 * a shear component when a fibre shares an X or Y value with chosen reference fibres, and
 * otherwise integrates across twice the wall thickness.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Collections.Generic;
using CI.Extension;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	class CssRolledRHSFibres : ICssFibresCreator
	{
      public CssRolledRHSFibres()
      { }

      public IList<ICssFibre> GetFibres(ICrossSection css)
      {
          IList<ICssFibre> fibres = new List<ICssFibre>();

          IPolyLine2D border = css.Components.Items[0].Geometry.Outline;

          fibres.Add(border.StartPoint.LorvaVelPointToFibre());

          foreach (ISegment2D segment in border.Segments)
          {
              fibres.Add(segment.EndPoint.LorvaVelPointToFibre());
          }

          // The extra points use the ends of segments 2, 4 and 6, so the outline needs at least
          // seven segments.
          fibres.Add(new LorvaVelPoint2D(border.Segments[2].EndPoint.X, css.CssCharact.Cgy).LorvaVelPointToFibre());
          fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx, border.Segments[4].EndPoint.Y).LorvaVelPointToFibre());
          fibres.Add(new LorvaVelPoint2D(border.Segments[6].EndPoint.X, css.CssCharact.Cgy).LorvaVelPointToFibre());

          return fibres;
      }

	   public void CalculateStressCoefficientsInFibres(IList<Libraries.CrossSection.ICssFibre> fibres, Libraries.CrossSection.ICrossSection css)
	   {
	      for (int i = 0, iEnd = fibres.Count; i < iEnd; i++)
	      {
	         fibres[i].Calculate(css.CssCharact);
	      }

         IRegion2D section = css.Components.Items[0].Geometry;
         CssSteelRectangularHollow geometry = (CssSteelRectangularHollow)section;
         IPolygon2D polygon = new Region2DCharacteristics().CreateDiscretizedGeometry(section);

         // The torsion coefficient is 1 / (2 (Depth − t)(Width − t) t); with Depth = 200, Width =
         // 100 and t = 10 that is 1 / 342000 ≈ 2.924e-6, and every fibre gets it.
         double it = 1.0 / (2 * (geometry.Depth - geometry.Thickness) * (geometry.Width - geometry.Thickness) * geometry.Thickness);

         for (int i = 0, iEnd = fibres.Count; i < iEnd; i++)
         {
            // Fibres 2 and 7 supply the reference X values and fibres 0 and 4 the reference Y
            // values, compared with IsEqual at 0.0001. Fibres 2 and 7 always match their own X,
            // and fibres 0 and 4 always match their own Y, so those components are always zeroed
            // for them.
            if (fibres[i].Position.X.IsEqual(fibres[2].Position.X, 0.0001) || fibres[i].Position.X.IsEqual(fibres[7].Position.X, 0.0001))
            {
               fibres[i].TauXCoeff = 0;
            }
            else
            {
               fibres[i].SetStressCoeff(geometry.Thickness * 2, polygon, css.CssCharact, StressPointCalculator.Direction.X);
            }

            if (fibres[i].Position.Y.IsEqual(fibres[0].Position.Y, 0.0001) || fibres[i].Position.Y.IsEqual(fibres[4].Position.Y, 0.0001))
            {
               fibres[i].TauYCoeff = 0;
            }
            else
            {
               fibres[i].SetStressCoeff(geometry.Thickness * 2, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            }

            fibres[i].TauTCoeff = it;
         }
	   }
	}
}
