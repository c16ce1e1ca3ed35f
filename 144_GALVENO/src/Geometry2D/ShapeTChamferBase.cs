using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Solid T section, flange on top, with a chamfer in each corner between the flange and the
	/// wall: flange width b (Width) and thickness hf (TopFlangeWidth) at its edges, wall (web) width
	/// bw at the bottom, total height h. TopFlangeHaunch1 deepens the flange from hf at its edges to
	/// hf + TopFlangeHaunch1 where the chamfer starts; WallHaunch1 widens the wall from bw at the
	/// bottom to bw + 2 WallHaunch1 where the chamfer ends. The chamfer runs WallHaunch2 across and
	/// TopFlangeHaunch2 down. The outline has ten segments, counter-clockwise from the top left
	/// corner of the flange (down its left edge, along the flange underside, along the chamfer,
	/// down the wall, across the bottom and back up), and is moved so that the centroid lies at the
	/// origin.
	/// </summary>
	public class ShapeTChamferBase : Region2D
	{
		private double width = 0.6;
		private double height = 0.6;
		private double topFlangeWidth = 0.15;
		private double wallWidth = 0.2;
		private double topFlangeHaunch1 = 0.02;
		private double topFlangeHaunch2 = 0.05;
		private double wallHaunch1 = 0.02;
		private double wallHaunch2 = 0.05;

		public ShapeTChamferBase()
		{
			// Used for deserialization, so no outline is built here.
			StartDeserialization();
		}

		public ShapeTChamferBase(bool initialize)
		{
			if (initialize)
			{
				CreateGeometry();
			}
		}

		public ShapeTChamferBase(double b, double h, double hf, double bw, double hfh1, double hfh2, double bwh1, double bwh2)
		{
			width = b;
			height = h;
			topFlangeWidth = hf;
			wallWidth = bw;
			topFlangeHaunch1 = hfh1;
			topFlangeHaunch2 = hfh2;
			wallHaunch1 = bwh1;
			wallHaunch2 = bwh2;
			CreateGeometry();
		}

		/// <summary>Width of the flange (b).</summary>
		public double Width
		{
			get { return width; }
			set { width = value; GeometryChanged(); }
		}

		/// <summary>Total height (h).</summary>
		public double Height
		{
			get { return height; }
			set { height = value; GeometryChanged(); }
		}

		/// <summary>Thickness of the flange at its edges (hf).</summary>
		public double TopFlangeWidth
		{
			get { return topFlangeWidth; }
			set { topFlangeWidth = value; GeometryChanged(); }
		}

		/// <summary>Width of the wall at the bottom (bw).</summary>
		public double WallWidth
		{
			get { return wallWidth; }
			set { wallWidth = value; GeometryChanged(); }
		}

		/// <summary>How much deeper the flange is where the chamfer starts than at its edges.</summary>
		public double TopFlangeHaunch1
		{
			get { return topFlangeHaunch1; }
			set { topFlangeHaunch1 = value; GeometryChanged(); }
		}

		/// <summary>Height of the chamfer.</summary>
		public double TopFlangeHaunch2
		{
			get { return topFlangeHaunch2; }
			set { topFlangeHaunch2 = value; GeometryChanged(); }
		}

		/// <summary>How much the wall widens on each side from the bottom up to the chamfer.</summary>
		public double WallHaunch1
		{
			get { return wallHaunch1; }
			set { wallHaunch1 = value; GeometryChanged(); }
		}

		/// <summary>Width of the chamfer.</summary>
		public double WallHaunch2
		{
			get { return wallHaunch2; }
			set { wallHaunch2 = value; GeometryChanged(); }
		}

		/// <summary>
		/// The deserializer sets this last; any value ends deserialization and builds the outline.
		/// </summary>
		public bool EndOfDeserialization
		{
			get { return true; }
			set { EndDeserialization(); }
		}

		private void CreateGeometry()
		{
			GeometryChanged();
		}

		protected override void GeometryChanged()
		{
			if (IsEditing)
			{
				return;
			}

			double b2 = width / 2;
			double wallTop = wallWidth / 2 + wallHaunch1;
			double underFlange = height - topFlangeWidth;
			double chamferTop = underFlange - topFlangeHaunch1;
			double chamferBottom = chamferTop - topFlangeHaunch2;

			Outline = new PolyLine2D(10);
			IList<ISegment2D> s = Outline.Segments;
			Outline.StartPoint = new Point(-b2, height);
			s.Add(new LineSegment2D(new Point(-b2, underFlange)));
			s.Add(new LineSegment2D(new Point(-wallTop - wallHaunch2, chamferTop)));
			s.Add(new LineSegment2D(new Point(-wallTop, chamferBottom)));
			s.Add(new LineSegment2D(new Point(-wallWidth / 2, 0)));
			s.Add(new LineSegment2D(new Point(wallWidth / 2, 0)));
			s.Add(new LineSegment2D(new Point(wallTop, chamferBottom)));
			s.Add(new LineSegment2D(new Point(wallTop + wallHaunch2, chamferTop)));
			s.Add(new LineSegment2D(new Point(b2, underFlange)));
			s.Add(new LineSegment2D(new Point(b2, height)));
			s.Add(new LineSegment2D(new Point(-b2, height)));

			Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
		}
	}
}
