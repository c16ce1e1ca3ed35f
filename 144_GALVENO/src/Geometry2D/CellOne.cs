/*
 * Builds the two-dimensional geometry of a cell cross-section as an outer polygon with one inner
 * opening, both mirror-symmetric about the vertical axis x = 0. GeometryChanged reads the outer
 * and inner dimension properties, resolves each optional corner cut from its flag, and traces each
 * contour as one side with x negated and the other side as given, then shifts the region's origin.
 * AddPoint turns each vertex into a straight segment, and CreateGeometry just runs the same
 * rebuild.
 */
using System.Collections.Generic;
using System.Windows;
using IdaCom = System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Reflection;
using GALVENO;

namespace GALVENO.Geometry2D
{
	[Obfuscation(Feature = "renaming")]
	public class CellOne : CellBase
	{
		// pro duplikaci
		public CellOne(IList<double> hdimOut, IList<double> bdimOut, IList<double> hdimIn, IList<double> bdimIn, IList<bool> pointsOut, IList<bool> pointsIn)
			: base(hdimOut, bdimOut, hdimIn, bdimIn, pointsOut, pointsIn)
		{
			// Every constructor sets this after the base constructor has run, so the fourth inner
			// width is hidden for this shape whichever constructor is used.
			BIn4Visibility = false;
		}			

		public CellOne()
			: base()
		{
			BIn4Visibility = false;
		}

		public CellOne(bool initialize)
			: base(initialize)
		{
			BIn4Visibility = false;
		}
		protected override FormType GetFormType() => FormType.CellOne;
		

		protected override void GeometryChanged()
		{
			// While editing is in progress the polygons are left as they are.
			if (IsEditing)
				return;

			double ho1 = HOut1;
			double ho2 = HOut2;
			double hoj1 = JO1 ? HOut21 : 0;
			// Without the second cut flag, hoj2 and boj2 copy the first cut, so both cut vertices
			// fall on the same spot; with neither flag both are 0 and they coincide with the
			// previous corner.
			double hoj2 = JO2 ? HOut22 : hoj1;
			double ho3 = HOut3;
			double hoj3 = JO3 ? HOut31 : 0;
			double bo1 = BOut1;
			double boj1 = JO1 ? BOut11 : 0; // vertikalni odsazeni
			double boj2 = JO2 ? BOut12 : boj1; // vertikalni odsazeni
			double bo2 = BOut2;
			double boj3 = JO3 ? BOut21 : 0;
			double bo3 = BOut3;

			// Outline - outer polygon
			Outline = new PolyLine2D();
			IList<ISegment2D> segments = Outline.Segments;
			// The contour starts at the top-left corner, goes down the left side (kx = -1) to the
			// origin, and climbs the right side (kx = 1) to the top-right corner.
			Outline.StartPoint = new Point(-bo1 - bo2 - bo3, ho1 + ho2 + ho3);

			AddPoint(segments, -1, bo1 + bo2 + bo3, ho2 + ho3, false);
			AddPoint(segments, -1, bo1 + bo2 + bo3 - boj1, ho2 + ho3 - hoj1, false); // CW
			AddPoint(segments, -1, bo1 + bo2 + bo3 - boj2, ho2 + ho3 - hoj2, false);
			AddPoint(segments, -1, bo2 + bo3, ho3, false);
			AddPoint(segments, -1, bo3 + boj3, hoj3, false);
			AddPoint(segments, -1, bo3, 0, false);
			AddPoint(segments, 1, 0, 0, false); // CCW
			AddPoint(segments, 1, bo3, 0, false);
			AddPoint(segments, 1, bo3 + boj3, hoj3, false);
			AddPoint(segments, 1, bo2 + bo3, ho3, false);
			AddPoint(segments, 1, bo1 + bo2 + bo3 - boj2, ho2 + ho3 - hoj2, false);
			AddPoint(segments, 1, bo1 + bo2 + bo3 - boj1, ho2 + ho3 - hoj1, false);
			AddPoint(segments, 1, bo1 + bo2 + bo3, ho2 + ho3, false);
			AddPoint(segments, 1, bo1 + bo2 + bo3, ho1 + ho2 + ho3, false);

			// closing edge top
			AddPoint(segments, 1, 0, HIn1 + HIn2 + HIn3 + HIn4 + HIn5, false);
			Outline.Close(); // closing edge

			// opening
			double hi1 = HIn1;
			double hi2 = HIn2;
			double hij1 =  JI1 ? HIn21 : 0;
			double hij2 =  JI2 ? HIn22 : hij1;
			double hi3 = HIn3;
			double hij3 =  JI3 ? HIn31 : 0;
			double hi4 = HIn4;
			double hij5 = JI5 ? HIn41 : 0;
			double hij4 = JI4 ? HIn42 : hij5;
			double hi5 = HIn5;
			double bi1 = BIn1;
			double bij1 =  JI1 ? BIn11 : 0;
			double bij2 =  JI2 ? BIn12 : bij1;
			// With JI3 off, bij3 falls back to bi1 and hij3 is 0, so this vertex coincides with
			// the (bi1, hi3 + hi4 + hi5) corner.
			double bij3 = JI3 ? BIn21 : bi1;
			double bi3 = BIn3;
			double bij5 =  JI5 ? BIn31 : 0;
			double bij4 =  JI4 ? BIn32 : bij5;

			PolyLine2D opening = new PolyLine2D();
			// The opening starts on the axis, descends the right side to (0, hi5), then climbs the
			// mirrored left side. Points flagged true are skipped when their x is 0, so cuts of
			// zero width add no vertex on the axis.
			opening.StartPoint = new Point(0, hi2 + hi3 + hi4 + hi5);
			AddPoint(opening.Segments, +1, bij1, hi2 + hi3 + hi4 + hi5 - hij1, true);
			AddPoint(opening.Segments, +1, bij2, hi2 + hi3 + hi4 + hi5 - hij2, true); // CW
			AddPoint(opening.Segments, +1, bi1, hi3 + hi4 + hi5, false);
			AddPoint(opening.Segments, +1, bij3, hi3 + hi4 + hi5 - hij3, true);
			AddPoint(opening.Segments, +1, bi3, hi4 + hi5, false);
			AddPoint(opening.Segments, +1, bij4, hi5 + hij4, true);
			AddPoint(opening.Segments, +1, bij5, hi5 + hij5, true);
			AddPoint(opening.Segments, +1, 0, hi5, false);

			AddPoint(opening.Segments, -1, bij5, hi5 + hij5, true); // CCW
			AddPoint(opening.Segments, -1, bij4, hi5 + hij4, true);
			AddPoint(opening.Segments, -1, bi3, hi4 + hi5, false);
			AddPoint(opening.Segments, -1, bij3, hi3 + hi4 + hi5 - hij3, true);
			AddPoint(opening.Segments, -1, bi1, hi3 + hi4 + hi5, false);
			AddPoint(opening.Segments, -1, bij2, hi2 + hi3 + hi4 + hi5 - hij2, true);
			AddPoint(opening.Segments, -1, bij1, hi2 + hi3 + hi4 + hi5 - hij1, true);

			opening.Close();
			// Clearing first keeps repeated rebuilds from piling up openings.
			Openings.Clear();
			AddOpening(opening);

			List<IRegion2D> listHelper = new List<IRegion2D>();
			listHelper.Add(this); // not all regions are neccessary
			ShapeOperations.ShiftOrigin(listHelper);
		}

		/// <summary>
		/// Adds point [x, y] with x multiplied by kx according to CCW/CW
		/// </summary>
		/// <param name="segments">Segments to be added to</param>
		/// <param name="kx">1 = CCW, -1 = CW</param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		private void AddPoint(IList<ISegment2D> segments, double kx, double x, double y, bool checkx = false)
		{
			if (checkx && x.IsEqual(0))
				return;

			ISegment2D segment = new LineSegment2D();
			// Each segment stores only its end, so the previous point is its start; for example,
			// kx = -1 and x = 5 give an end at x = -5.
			segment.EndPoint = new Point(x * kx, y);
			segments.Add(segment);
		}

		protected override void CreateGeometry()
		{
			// Both first creation and later changes go through the same rebuild.
			GeometryChanged();
		}
	}
}
