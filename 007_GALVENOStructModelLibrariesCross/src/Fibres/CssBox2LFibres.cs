/*
 * Places twelve fibres on a two-component angle cross-section and computes their stress
 * coefficients. GetFibres takes four vertices from each of the flange (component 0) and web
 * (component 1) outlines, then four points halfway along edges.
 * CalculateStressCoefficientsInFibres gathers the component geometries as regions. It then calls
 * one coefficient overload for every fibre with the same area and the angle thickness, so any list
 * length is handled.
 */
namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GALVENO.Geometry2D;
	using GALVENO.Geometry2D.Shapes.Steel;
	using GALVENO.Geometry3D;
	using GALVENO.StructModel.Libraries.CrossSection;
	using GALVENO.StructModel.Libraries.CrossSection.Visitors;

	/// <summary>
	/// Type box2L fibres
	/// </summary>
	internal class CssBox2LFibres : GeneralFibresCreator
	{
		public CssBox2LFibres()
		{
		}

		public override IList<ICssFibre> GetFibres(ICrossSection css)
		{
			var fibres = new List<ICssFibre> ();
			var flange = css.Components.Items [0].Geometry.Outline;
			var web = css.Components.Items [1].Geometry.Outline;
			fibres.Add (new CssFibre (flange.StartPoint));
			fibres.Add (new CssFibre (flange.Segments[0].EndPoint));
			fibres.Add (new CssFibre (flange.Segments[3].EndPoint));
			// Segments up to index 5 are read, so each outline needs at least six segments.
			fibres.Add (new CssFibre (flange.Segments[5].EndPoint));

			fibres.Add (new CssFibre (web.StartPoint));
			fibres.Add (new CssFibre (web.Segments[0].EndPoint));
			fibres.Add (new CssFibre (web.Segments[3].EndPoint));
			fibres.Add (new CssFibre (web.Segments[5].EndPoint));

			fibres.Add(new CssFibre(new IdaComPoint2D((flange.StartPoint.X + flange.Segments[0].EndPoint.X) / 2,flange.StartPoint.Y)));
			// Keeps the flange start X and takes Y halfway between the flange start and the web's
			// first segment end.
			fibres.Add(new CssFibre(new IdaComPoint2D(flange.StartPoint.X, (flange.StartPoint.Y  + web.Segments[0].EndPoint.Y) / 2)));
			fibres.Add(new CssFibre(new IdaComPoint2D((web.StartPoint.X + web.Segments[0].EndPoint.X) / 2, web.StartPoint.Y)));
			fibres.Add(new CssFibre(new IdaComPoint2D(web.StartPoint.X, (web.StartPoint.Y + flange.Segments[0].EndPoint.Y) / 2)));
			return fibres;
		}

		public override void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
		{
			IList<IRegion2D> regions = new List<IRegion2D>(css.Components.Items.Count);
			foreach (var component in css.Components.Items)
			{
				regions.Add(component.Geometry);
			}

			// Component 0 must be a CssSteelAngle; otherwise `as` returns null and the area line
			// throws.
			CssSteelAngle steelAngle = (css.Components.Items[0].Geometry) as CssSteelAngle;
			// For example, Depth 100, Width 80 and Thickness 8 give 100 × 72 = 7200.
			var A = steelAngle.Depth * (steelAngle.Width - steelAngle.Thickness);
			for (int i = 0; i <  fibres.Count; i++)
			{
				CalculateStressCoefficients(fibres[i], css, regions, A,steelAngle.Thickness);
			}
		}
	}
}
