using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	/// <summary>
	/// Fibres for CrossSectionWeldedT
	/// </summary>
	class CssWeldedTFibres : ICssFibresCreator
	{
		/// <summary>
		/// Creates fibres
		/// </summary>
		/// <param name="css"></param>
		/// <returns></returns>
		public IList<ICssFibre> GetFibres(ICrossSection css)
		{
			// Fibre order is fixed: CalculateStressCoefficientsInFibres addresses fibres by index
			// 0 to 6, so adding or reordering points here breaks the coefficient assignment.
			var fibres = new List<ICssFibre>();
			// Component 0 and component 1 must each exist; with fewer than two components this
			// throws, and the segment indices below assume each outline has at least three
			// segments.
			var outline1 = css.Components.Items[0].Geometry.Outline;
			var outline2 = css.Components.Items[1].Geometry.Outline;

			fibres.Add(PunctualFibre.Create(outline2.Segments[2].EndPoint)); // Top of the web
			fibres.Add(PunctualFibre.Create(outline2.StartPoint));// Join tob end
			fibres.Add(PunctualFibre.Create(outline1.Segments[2].EndPoint)); // Most right bottom point
			fibres.Add(PunctualFibre.Create(outline1.Segments[1].EndPoint)); // Most left top of the web
			// Flange end points take X relative to Cgx but Y equal to Cgy, so they lie on the
			// horizontal line through the centroid rather than on the outline.
			fibres.Add(PunctualFibre.Create(new LorvaVelPoint2D(outline2.Segments[1].EndPoint.X - css.CssCharact.Cgx, css.CssCharact.Cgy)));// Left end of flange
			fibres.Add(PunctualFibre.Create(new LorvaVelPoint2D(outline2.StartPoint.X - css.CssCharact.Cgx, css.CssCharact.Cgy)));// Right end of flange
			// Midpoint of the two outline1 end points in X, shifted by Cgx. For example, X values
			// 10 and 30 with Cgx 5 give 15.
			fibres.Add(PunctualFibre.Create(new LorvaVelPoint2D((outline1.Segments[2].EndPoint.X + outline1.Segments[1].EndPoint.X) / 2 - css.CssCharact.Cgx, outline1.Segments[1].EndPoint.Y))); // bottom of web
			return fibres;
		}

		/// <summary>
		/// Fibre Coefficints
		/// </summary>
		/// <param name="fibres"></param>
		/// <param name="css"></param>
		public void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
		{
			for (int i = 0, fibresCount = fibres.Count; i < fibresCount; i++)
			{
				var fibre = fibres[i];
				// Every fibre gets normal stress coefficients first; the per-index blocks below
				// only set shear and torsion terms.
				StressPointCalculator.CalculateNormalStressInPoint(fibre, css.CssCharact);
			}

			// The cast throws InvalidCastException unless css is a CrossSectionWeldedT, so this
			// creator must only be paired with that section type.
			var schirExample = (CrossSectionWeldedT)css;
			var regions = new List<IRegion2D>(css.Components.Items.Count);
			foreach (var component in css.Components.Items)
			{
				regions.Add(component.Geometry);
			}

			//Top of the web
			fibres[0].TauXCoeff = 0;
			fibres[0].TauYCoeff = 0;
			// Fibres 0 to 3 carry no transverse shear; torsion uses Gesb_f for fibres 0 and 1 and
			// Gef for fibres 2 and 3.
			StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibres[0], schirExample.Gesb_f(), css.CssCharact);

			// Join tob end
			fibres[1].TauXCoeff = 0;
			fibres[1].TauYCoeff = 0;
			StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibres[1], schirExample.Gesb_f(), css.CssCharact);

			// Most right bottom point
			fibres[2].TauXCoeff = 0;
			fibres[2].TauYCoeff = 0;
			StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibres[2], schirExample.Gef(), css.CssCharact);

			// Most left top of the web
			fibres[3].TauXCoeff = 0;
			fibres[3].TauYCoeff = 0;
			StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibres[3], schirExample.Gef(), css.CssCharact);

			// Left end of flange
			fibres[4].TauXCoeff = 0;
			// The horizontal cut integrates to the right of the fibre for Direction.Y shear;
			// TauYCoeff comes from this call while TauXCoeff stays zero.
			StressPointCalculator.CalculateJourawskiShear(fibres[4], regions, css.CssCharact, new Cut(fibres[4].Position, new LorvaVelVector2D(1, 0), IntegrationSide.Right), StressPointCalculator.Direction.Y);
			StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibres[4], schirExample.Gesb_f(), css.CssCharact);

			// Right end of flange
			fibres[5].TauTCoeff = fibres[4].TauTCoeff;
			fibres[5].TauXCoeff = fibres[4].TauXCoeff;
			fibres[5].TauYCoeff = fibres[4].TauYCoeff;

			// bottom of web
			StressPointCalculator.CalculateJourawskiShear(fibres[6], regions, css.CssCharact, new Cut(fibres[6].Position, new LorvaVelVector2D(0, 1), IntegrationSide.Right), StressPointCalculator.Direction.X, schirExample.Gef());
			// Shear in Y direction is not taken into account here
			fibres[6].TauYCoeff = 0;
			StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibres[6], schirExample.Gef(), css.CssCharact);
		}
	}
}
