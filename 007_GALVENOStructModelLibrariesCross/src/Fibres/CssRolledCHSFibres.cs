/*
 * Places eight stress-check points on a circular hollow section and fills in their shear and
 * torsion coefficients. GetFibres builds the points from the first component's outline start, the
 * centroid in CssCharact and the outer radius. It adds one point at the outline start, then points
 * at the left, top and bottom of the wall, then four points at 45 degrees.
 * CalculateStressCoefficientsInFibres picks the shear direction by index, so it relies on that
 * order, and it runs Calculate on every fibre with the same CssCharact before setting any
 * coefficient.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.StructModel.Libraries.CrossSection;
using CI.Math;
using System.Collections.Generic;
using CI.Extension;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	class CssRolledCHSFibres : ICssFibresCreator
	{
      public CssRolledCHSFibres()
      {
      }

      public IList<ICssFibre> GetFibres(Libraries.CrossSection.ICrossSection css)
      {
         // The cast throws unless the first component's geometry is a CssSteelCircularHollow.
         CssSteelCircularHollow geometry = (CssSteelCircularHollow)css.Components.Items[0].Geometry;
         List<ICssFibre> fibres = new List<ICssFibre>();

         IPolyLine2D border = css.Components.Items[0].Geometry.Outline;

         fibres.Add(border.StartPoint.LorvaVelPointToFibre());
         // Like the other points, this one adds Cgx, so it sits at Cgx - R on the tube wall
         // level with the centroid.
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx - geometry.Radius, css.CssCharact.Cgy).LorvaVelPointToFibre());
         // Fibres 2 and 3 are the top and bottom of the outer wall, at Cgy + R and Cgy - R.
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx, css.CssCharact.Cgy + geometry.Radius).LorvaVelPointToFibre());
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx, css.CssCharact.Cgy - geometry.Radius).LorvaVelPointToFibre());

         // R·cos(π/4) puts the next four points on the outer circle at 45 degrees; for R = 100 it
         // is about 70.71, giving points at (Cgx ± 70.71, Cgy ± 70.71).
         double distYZ = geometry.Radius * System.Math.Cos(System.Math.PI / 4);

         // The diagonal points are added in the order upper right, upper left, lower left, lower
         // right, which makes them indexes 4 to 7.
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx + distYZ, distYZ + css.CssCharact.Cgy).LorvaVelPointToFibre());
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx - distYZ, distYZ + css.CssCharact.Cgy).LorvaVelPointToFibre());
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx - distYZ, css.CssCharact.Cgy - distYZ).LorvaVelPointToFibre());
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx + distYZ, css.CssCharact.Cgy - distYZ).LorvaVelPointToFibre());

         return fibres;
      }

      public void CalculateStressCoefficientsInFibres(IList<Libraries.CrossSection.ICssFibre> fibres, Libraries.CrossSection.ICrossSection css)
      {
         for (int i = 0, iEnd = fibres.Count; i < iEnd; i++)
         {
            fibres[i].Calculate(css.CssCharact);
         }

         IRegion2D section = css.Components.Items[0].Geometry;
         CssSteelCircularHollow geometry = (CssSteelCircularHollow)section;
         IPolygon2D polygon = new Region2DCharacteristics().CreateDiscretizedGeometry(section);
         // The torsion coefficient is 1 / (2π (R − t)² t); with R = 100 and t = 10 that is 1 / (2π
         // · 8100 · 10) ≈ 1.965e-6, and every fibre gets it at the end of the loop.
         double it = 1.0 / (System.Math.PI * 2 * System.Math.Pow(geometry.Radius - geometry.Thickness, 2) * geometry.Thickness);

         double innerCirRadius = geometry.Radius - geometry.Thickness;
         double distYZ = geometry.Radius * System.Math.Cos(System.Math.PI / 4);

         // Min caps the sine at 1 so Asin stays defined when distYZ reaches the inner radius;
         // theta is then π/2 and max becomes 0.
         double theta = System.Math.Asin(System.Math.Min(distYZ, innerCirRadius) / innerCirRadius);

         // max is the inner circle's horizontal half-width at height distYZ, and dist is the wall
         // width left on that line, never less than t. With R = 100 and t = 10: the inner radius
         // is 90, sin θ ≈ 0.7857, max ≈ 55.68 and dist ≈ 15.03.
         double max = innerCirRadius * System.Math.Cos(theta);
         double dist = System.Math.Max(distYZ - max, geometry.Thickness);

         for (int i = 0, iEnd = fibres.Count; i < iEnd; ++i)
         {
            // The top and bottom fibres (2 and 3) take X shear through a double wall 2t and no Y
            // shear; all the other fibres take Y shear through 2t and no X shear.
            if (i == 2 || i == 3)
            {
               fibres[i].SetStressCoeff(geometry.Thickness * 2, polygon, css.CssCharact, StressPointCalculator.Direction.X);
               fibres[i].TauYCoeff = 0;
            }
            else
            {
               fibres[i].TauXCoeff = 0;
               fibres[i].SetStressCoeff(geometry.Thickness * 2, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            }

            // The diagonal fibres 4 to 7 get both X and Y calls with width 2·dist, after the
            // branch above has already run for them.
            if (i > 3)
            {
               fibres[i].SetStressCoeff(dist * 2, polygon, css.CssCharact, StressPointCalculator.Direction.X);
               fibres[i].SetStressCoeff(dist * 2, polygon, css.CssCharact, StressPointCalculator.Direction.Y);
            }

            fibres[i].TauTCoeff = it;
         }
      }
	}
}
