/*
 * Builds a rectangular section whose underside follows a trapezoidal sheet profile.
 * GeometryChanged lays a symmetric run of ribs at least as wide as the section and reads the
 * profile height at the left edge. It keeps the rib vertices inside the width, closes the shape
 * along the top, and then moves it vertically by the Cgy computed for it. Setters clamp against
 * the other dimensions and rebuild at once; SetDimensions and the sized constructor assign all
 * values unclamped and rebuild once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using System.Reflection;
using GALVENO.Common;
using GALVENO.DataModel;
namespace GALVENO.Geometry2D
{	
	[Obfuscation(Feature = "renaming")]
	public class RectOnTrapezoidSheet : Region2D
	{

		#region -------------------- Constructors

		/// <summary>
		/// Starts deserialization and builds no outline; assigning EndOfDeserialization ends it.
		/// </summary>
		public RectOnTrapezoidSheet ()
		{
			StartDeserialization();
		}

		/// <summary>
		/// With false, no outline exists until a dimension is changed.
		/// </summary>
		public RectOnTrapezoidSheet(bool initialize)
		{
			if (initialize)
				CreateGeometry();
		}

		public RectOnTrapezoidSheet(	double width, double height,
										double sheetHeight, double sheetWidthA, double sheetWidthB, double sheetWidthBTot)
		{
			this.width			= width;
			this.height			= height;
			this.sheetHeight	= sheetHeight;
			this.sheetWidthA	= sheetWidthA;
			this.sheetWidthB	= sheetWidthB;
			this.sheetWidthBTot	= sheetWidthBTot;
			CreateGeometry();
		}

		#endregion -------------------- Constructors

		#region -------------------- Properties

		private double width = 1.035;
		private double height = 0.200;
		private double sheetHeight = 0.035;
		private double sheetWidthA = 0.112;
		private double sheetWidthB = 0.035;
		private double sheetWidthBTot = 0.095;

		[LimitingValues(ValueLimiting.Minimum, 0.1)]
        [Interpolable]
		public double Width
		{
			get { return this.width; }
			set
			{
				this.width = value;
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimum, 0.01)]
        [Interpolable]
		public double Height
		{
			get { return this.height; }
			set
			{
				this.height = value;
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimum, 0.001)]
        [Interpolable]
		public double SheetHeight
		{
			get { return this.sheetHeight; }
			set
			{
				// Kept 0.001 below the current Height, e.g. Height 0.200 and value 0.300 give
				// 0.199, so set Height first.
				this.sheetHeight = Math.Min(value, Height - 0.001);
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimum, 0.001)]
        [Interpolable]
		public double SheetWidthA
		{
			get { return this.sheetWidthA; }
			set
			{
				// Capped at the current Width, so set Width before the sheet widths.
				this.sheetWidthA = Math.Min(value, Width);
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimum, 0.001)]
        [Interpolable]
		public double SheetWidthB
		{
			get { return this.sheetWidthB; }
			set
			{
				this.sheetWidthB = Math.Min(value, Width);
				GeometryChanged();
			}
		}

		[LimitingValues(ValueLimiting.Minimum, 0.0)]
        [Interpolable]
		public double SheetWidthBTot
		{
			get { return this.sheetWidthBTot; }
			set
			{
				// Never below SheetWidthB, so the slope width (SheetWidthBTot - SheetWidthB) / 2
				// cannot go negative.
				this.sheetWidthBTot = Math.Max(value, SheetWidthB);
				GeometryChanged();
			}
		}

        /// <summary>
        /// Any assignment, whatever its value, calls EndDeserialization.
        /// </summary>
        public bool EndOfDeserialization
        {
            get { return true; }
            set { EndDeserialization(); }
        }

		#endregion --------------------- Properties

		#region -------------------- Methods

		/// <summary>
		/// Skips the setters' clamps, so the caller must keep the sheet values consistent with each
		/// other.
		/// </summary>
		public void SetDimensions(	double width, double height,
									double sheetHeight, double sheetWidthA, double sheetWidthB, double sheetWidthBTot)
		{
			this.width			= width;
			this.height			= height;
			this.sheetHeight	= sheetHeight;
			this.sheetWidthA	= sheetWidthA;
			this.sheetWidthB	= sheetWidthB;
			this.sheetWidthBTot	= sheetWidthBTot;
			GeometryChanged();
		}

		#endregion -------------------- Methods		

		#region -------------------- Protected methods

		protected override FormType GetFormType()
		{
			return FormType.RectOnTrapezoidSheet;
		}

		protected override void GeometryChanged()
		{
			if (IsEditing)
				return;

			// celkova sirka vlny plechu
			double totalSheetWidth = sheetWidthA + sheetWidthBTot;

			// One rib period is sheetWidthA + sheetWidthBTot; when it is zero, a plain rectangle
			// centred on the origin is built instead.
			if (totalSheetWidth.IsZero())
			{
				// zadny plech neni, jen obdelnik
				Outline = new PolyLine2D(4);
				IList<ISegment2D> segments = Outline.Segments;
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				segments.Add(new LineSegment2D());
				Outline.StartPoint = new Point(-Width / 2, -Height / 2);
				segments[0].EndPoint = new Point(Width / 2, -Height / 2);
				segments[1].EndPoint = new Point(Width / 2, Height / 2);
				segments[2].EndPoint = new Point(-Width / 2, Height / 2);
				segments[3].EndPoint = new Point(-Width / 2, -Height / 2);
				return;
			}

			// Rounds the number of periods per half-width up. With the defaults, 0.5175 / 0.207 =
			// 2.5 gives 2, and because 2 × 0.207 < 0.5175 it becomes 3, so the profile spans x =
			// -0.621 to 0.621.
			int numSheets = (int)(width / 2 / totalSheetWidth);
			if (Extension.IsLesser(numSheets * totalSheetWidth, width / 2))
				numSheets++;
			double x = -numSheets * totalSheetWidth;
			double hrana = (sheetWidthBTot - sheetWidthB) / 2;

			PolyLine2D plLiny = new PolyLine2D() { StartPoint = new Point(x, sheetHeight) };
			// Each pass lays one period: a top, a slope down to y = 0, a bottom of width
			// sheetWidthB and a slope back up. The trailing half top gets no segment of its own,
			// because the next pass's first segment covers it. With the defaults each slope is
			// (0.095 - 0.035) / 2 = 0.030 wide.
			for (int i = 0; i < numSheets * 2; i++)
			{
				x += sheetWidthA / 2;	plLiny.Segments.Add(new LineSegment2D() { EndPoint = new Point(x, sheetHeight) });
				x += hrana;				plLiny.Segments.Add(new LineSegment2D() { EndPoint = new Point(x, 0) });
				x += sheetWidthB;		plLiny.Segments.Add(new LineSegment2D() { EndPoint = new Point(x, 0) });
				x += hrana;				plLiny.Segments.Add(new LineSegment2D() { EndPoint = new Point(x, sheetHeight) });
				x += sheetWidthA / 2;
			}
			plLiny.Segments.Add(new LineSegment2D() { EndPoint = new Point(x, sheetHeight) });

			// Searches the vertical through (-width / 2, -1), direction (0, 1), for crossings with
			// the profile; the first crossing gives the profile height at the left edge.
			IntersectionLocator2D locator = new IntersectionLocator2D();
			Vector tangent = new Vector(0, 1);
			Point startPoint = new Point(-width / 2, -1);
			// vypocet hornich bodu sloupku nad vrcholy plechu
			var intersections = locator.Find(plLiny, ref startPoint, ref tangent);
			PolyLine2D plOutline = new PolyLine2D() { StartPoint = new Point(width / 2, height / 2) };
			plOutline.Segments.Add(new LineSegment2D() { EndPoint = new Point(-width / 2, height / 2) });
			// If no crossing is found, the left edge meets the sheet at its top.
			Point upper = new Point(-width / 2, -height / 2 + sheetHeight);
			if (intersections != null && intersections.Count > 0)
			{
				Point crossing = intersections.FirstOrDefault().Intersection;
				// Profile heights start at y = 0, so offsetting by -height / 2 puts the troughs on
				// the rectangle's bottom edge.
				upper = new Point(crossing.X, -height / 2 + crossing.Y);
			}
			plOutline.Segments.Add(new LineSegment2D() { EndPoint = upper });
			foreach (ISegment2D seg in plLiny.Segments)
			{
				// Only vertices strictly inside the width, within 1E-10, are kept; the edge points
				// take the place of the rest.
				if (Extension.IsLesser(Math.Abs(seg.EndPoint.X), Math.Abs(upper.X), 1E-10))
					plOutline.Segments.Add(new LineSegment2D() { EndPoint = new Point(seg.EndPoint.X, -height / 2 + seg.EndPoint.Y) });
			}
			// Mirrors the left edge point. This holds because the profile spans whole symmetric
			// periods from -numSheets to numSheets and so is symmetric about x = 0.
			plOutline.Segments.Add(new LineSegment2D() { EndPoint = new Point(Math.Abs(upper.X), upper.Y) });
			plOutline.Segments.Add(new LineSegment2D() { EndPoint = new Point(width/2, height / 2) });

			// The shape is measured as a region, and every vertex, start point included, is moved
			// down by its Cgy.
			Region2D regSheets = new Region2D(plOutline);
			Characteristics.Characteristics characteristics = new Region2DCharacteristics().Calculate(regSheets);
			double deltaGlobal = characteristics.Cgy;
			Outline = new PolyLine2D();
			Outline.StartPoint = new Point(width / 2, height / 2 - deltaGlobal);
			foreach(ISegment2D seg in plOutline.Segments)
			{
				Outline.Segments.Add(new LineSegment2D() { EndPoint = new Point(seg.EndPoint.X, seg.EndPoint.Y - deltaGlobal) });
			}
		}

		#endregion -------------------- Protected methods

		#region -------------------- Private methods

		private void CreateGeometry()
		{
			GeometryChanged();
		}

		#endregion -------------------- Private methods
	}
}
