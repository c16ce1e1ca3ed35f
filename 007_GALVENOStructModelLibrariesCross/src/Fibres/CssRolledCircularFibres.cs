/*
 * Places four stress-check points on a solid round section and sets their shear and torsion
 * coefficients. GetFibres takes the outline start, the left edge, the top and the bottom, using
 * the centroid and the radius of a ShapeO geometry. CalculateStressCoefficientsInFibres runs
 * Calculate on each fibre and then sets coefficients by the fixed indexes 0 to 3, so it needs at
 * least four fibres in that order.
 */
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Collections.Generic;
using CI.Extension;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
   class CssRolledCircularFibres : ICssFibresCreator
   {
      public CssRolledCircularFibres()
      {
      }

      public IList<ICssFibre> GetFibres(Libraries.CrossSection.ICrossSection css)
      {
         // The cast throws unless the first component's geometry is a ShapeO.
         ShapeO geometry = (ShapeO)css.Components.Items[0].Geometry;
         List<ICssFibre> fibres = new List<ICssFibre>();

         IPolyLine2D border = css.Components.Items[0].Geometry.Outline;

         fibres.Add(border.StartPoint.LorvaVelPointToFibre());
         // Same Cgx - R form as the hollow round, so this point lies on the edge level with the
         // centroid.
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx - geometry.Radius, css.CssCharact.Cgy).LorvaVelPointToFibre());
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx, css.CssCharact.Cgy + geometry.Radius).LorvaVelPointToFibre());
         fibres.Add(new LorvaVelPoint2D(css.CssCharact.Cgx, css.CssCharact.Cgy - geometry.Radius).LorvaVelPointToFibre());

         return fibres;
      }

      public void CalculateStressCoefficientsInFibres(IList<Libraries.CrossSection.ICssFibre> fibres, Libraries.CrossSection.ICrossSection css)
      {
         for (int i = 0, iEnd = fibres.Count; i < iEnd; i++)
         {
            fibres[i].Calculate(css.CssCharact);
         }

         // The cut integration below gets the geometry of every component, not only the first one
         // used to place the points.
         IList<IRegion2D> cssComps = new List<IRegion2D>(css.Components.Items.Count);

         foreach (ICssComponent component in css.Components.Items)
         {
            cssComps.Add(component.Geometry);
         }

         fibres[0].TauXCoeff = 0;
         // Fibres 0 and 1 get a horizontal cut (direction 1, 0) through their own position for Y
         // shear, and their X shear is zeroed.
         fibres[0].UpdateStressCoeffWithCut(cssComps, css.CssCharact, new Cut(fibres[0].Position, new LorvaVelVector2D(1, 0), IntegrationSide.BelowHigher), StressPointCalculator.Direction.Y);
         // The torsion coefficient is R / It, the radius over the torsion constant held in
         // CssCharact; all four fibres get the same value.
         fibres[0].TauTCoeff = (css.Components.Items[0].Geometry as ShapeO).Radius / css.CssCharact.It;

         fibres[1].TauXCoeff = 0;
         fibres[1].UpdateStressCoeffWithCut(cssComps, css.CssCharact, new Cut(fibres[1].Position, new LorvaVelVector2D(1, 0), IntegrationSide.BelowHigher), StressPointCalculator.Direction.Y);
         fibres[1].TauTCoeff = (css.Components.Items[0].Geometry as ShapeO).Radius / css.CssCharact.It;

         // Fibres 2 and 3, the top and bottom, get a vertical cut (direction 0, 1) for X shear,
         // and their Y shear is zeroed.
         fibres[2].UpdateStressCoeffWithCut(cssComps, css.CssCharact, new Cut(fibres[2].Position, new LorvaVelVector2D(0, 1), IntegrationSide.BelowHigher), StressPointCalculator.Direction.X);
         fibres[2].TauYCoeff = 0;
         fibres[2].TauTCoeff = (css.Components.Items[0].Geometry as ShapeO).Radius / css.CssCharact.It;

         fibres[3].UpdateStressCoeffWithCut(cssComps, css.CssCharact, new Cut(fibres[3].Position, new LorvaVelVector2D(0, 1), IntegrationSide.BelowHigher), StressPointCalculator.Direction.X);
         fibres[3].TauYCoeff = 0;
         fibres[3].TauTCoeff = (css.Components.Items[0].Geometry as ShapeO).Radius / css.CssCharact.It;
      }
   }
}
