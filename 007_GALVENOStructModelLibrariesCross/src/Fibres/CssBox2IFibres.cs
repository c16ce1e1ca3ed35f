/*
 * Places sixteen fibres on a two-component box cross-section and then fills in their stress
 * coefficients. GetFibres reads vertices from both component outlines at fixed segment indices. It
 * also adds two points shifted slightly in X and two edge midpoints, and returns all of them in a
 * fixed order. CalculateStressCoefficientsInFibres depends on that exact order, because it chooses
 * the coefficient overload and the thickness for each fibre by its list index.
 */
namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GALVENO.Geometry2D;
	using GALVENO.Geometry3D;
	using GALVENO.StructModel.Libraries.CrossSection;
	using GALVENO.StructModel.Libraries.CrossSection.Visitors;

	/// <summary>
	/// Inner building box: Creates fibres in the same locations as in fibre element (type b2i) in Tortetra Engineer
	/// </summary>
	internal class CssBox2IFibres : GeneralFibresCreator
	{
		public CssBox2IFibres()
		{
		}

		/// <summary>
		/// Indices 0–7 are plain outline vertices and 8–15 add further vertices, offset points and
		/// midpoints; the coefficient method expects this order and at least sixteen entries.
		/// </summary>
		public override IList<ICssFibre> GetFibres(ICrossSection css)
		{
			var fibres = new List<ICssFibre> ();
			var outline0 = css.Components.Items [1].Geometry.Outline;//outer box
			var outline1 = css.Components.Items [0].Geometry.Outline;//inner box
			//outer box
			fibres.Add (new CssFibre (outline0.StartPoint));
			// Segment indices up to 18 are read from both outlines, so each outline needs at least
			// nineteen segments or an index exception is thrown.
			fibres.Add (new CssFibre (outline0.Segments[8].EndPoint));
			fibres.Add (new CssFibre (outline1.Segments[9].EndPoint));
			fibres.Add (new CssFibre (outline1.Segments[18].EndPoint));
			fibres.Add (new CssFibre (outline0.Segments[5].EndPoint));
			fibres.Add (new CssFibre (outline0.Segments[4].EndPoint));
			fibres.Add (new CssFibre (outline0.Segments[3].EndPoint));
			fibres.Add (new CssFibre (outline0.Segments[2].EndPoint));

			//inner box
			fibres.Add (new CssFibre (outline1.Segments[15].EndPoint));
			fibres.Add (new CssFibre (outline1.Segments[14].EndPoint));
			fibres.Add (new CssFibre (outline1.Segments[13].EndPoint));
			fibres.Add (new CssFibre (outline1.Segments[12].EndPoint));
			// The point is moved 0.0001 in negative X from the vertex, so it lies next to the
			// vertex rather than exactly on it.
			fibres.Add (new CssFibre (new IdaComPoint2D (outline0.Segments[9].EndPoint.X - 0.0001, outline0.Segments[9].EndPoint.Y)));
			fibres.Add (new CssFibre (new IdaComPoint2D (outline0.Segments[18].EndPoint.X - 0.0001, outline0.Segments[18].EndPoint.Y)));
			// Midpoint of two vertices, e.g. (0,0) and (100,20) give (50,10).
			fibres.Add(new CssFibre(new IdaComPoint2D( (outline0.Segments[3].EndPoint.X+ outline0.Segments[4].EndPoint.X)/2, (outline0.Segments[3].EndPoint.Y + outline0.Segments[4].EndPoint.Y) / 2)));
			fibres.Add(new CssFibre(new IdaComPoint2D((outline1.Segments[14].EndPoint.X + outline1.Segments[13].EndPoint.X) / 2, (outline1.Segments[14].EndPoint.Y + outline1.Segments[13].EndPoint.Y) / 2)));
			return fibres;
		}

		public override void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
		{
			IList<IRegion2D> regions = new List<IRegion2D>(css.Components.Items.Count);
			foreach (var component in css.Components.Items)
			{
				regions.Add(component.Geometry);
			}

			// If component 0 is some other shape, `as` yields null and the property reads below
			// throw, so component 0 must be a CssSteelShapeIrec.
			CssSteelShapeIrec steelShapeIrec = (css.Components.Items[0].Geometry) as CssSteelShapeIrec;
			// Fibres 0–3 use the overload that takes only the flange thickness, with no area
			// argument.
			for (int i = 0; i < 4; i++)
			{
				CalculateStressCoefficients(fibres[i], css, regions, steelShapeIrec.FlangeThickness);
			}
			// For example, Height 300, FlangeThickness 20, Width 200 and WebThickness 10 give 280
			// × 190 = 53200.
			var A = (steelShapeIrec.Height - steelShapeIrec.FlangeThickness) * (steelShapeIrec.Width - steelShapeIrec.WebThickness);
			CalculateStressCoefficients(fibres[4], css, regions, A, steelShapeIrec.FlangeThickness);
			CalculateStressCoefficients(fibres[5], css, regions, A, steelShapeIrec.WebThickness);
			CalculateStressCoefficients(fibres[6], css, regions, A, steelShapeIrec.WebThickness);
			CalculateStressCoefficients(fibres[7], css, regions, A, steelShapeIrec.FlangeThickness);
			CalculateStressCoefficients(fibres[8], css, regions, A, steelShapeIrec.FlangeThickness);
			CalculateStressCoefficients(fibres[9], css, regions, A, steelShapeIrec.WebThickness);
			CalculateStressCoefficients(fibres[10], css, regions, A, steelShapeIrec.WebThickness);
			CalculateStressCoefficients(fibres[11], css, regions, A, steelShapeIrec.FlangeThickness);
			CalculateStressCoefficients(fibres[12], css, regions, A, steelShapeIrec.FlangeThickness);
			CalculateStressCoefficients(fibres[13], css, regions, A, steelShapeIrec.FlangeThickness);
			CalculateStressCoefficients(fibres[14], css, regions, A, steelShapeIrec.WebThickness);
			CalculateStressCoefficients(fibres[15], css, regions, A, steelShapeIrec.WebThickness);

            // Unless Alpha counts as zero within 0.01, each fibre's CAu value is also copied into
            // CAuS.
            if (!css.CssCharact.Alpha.IsZero(0.01))
			{
				foreach (CssFibre fibre in fibres)
				{
					var cy = fibre.Coefficients.CCy;
					fibre.Coefficients.CAuS = fibre.Coefficients.CAu;
					fibre.Coefficients.CCy = cy;
				}
			}
		}
	}
}
