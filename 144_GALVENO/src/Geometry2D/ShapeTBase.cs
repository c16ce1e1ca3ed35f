using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Solid T section, flange on top: flange width b (Width) and thickness hf (TopFlangeWidth) at
	/// its edges, wall (web) width bw at the bottom, total height h. TopFlangeHaunch deepens the
	/// flange from hf at its edges to hf + TopFlangeHaunch where it meets the wall; WallHaunch
	/// widens the wall from bw at the bottom to bw + 2 WallHaunch under the flange. The outline has
	/// eight segments, counter-clockwise from the top left corner of the flange (down its left
	/// edge, along the flange underside, down the wall, across the bottom and back up), and is
	/// moved so that the centroid lies at the origin.
	/// </summary>
	public class ShapeTBase : Region2D
	{
		private double width = 0.6;
		private double height = 0.6;
		private double topFlangeWidth = 0.15;
		private double wallWidth = 0.2;
		private double topFlangeHaunch = 0.05;
		private double wallHaunch = 0.05;

		public ShapeTBase()
		{
			// Used for deserialization, so no outline is built here.
			StartDeserialization();
		}

		public ShapeTBase(bool initialize)
		{
			if (initialize)
			{
				CreateGeometry();
			}
		}

		public ShapeTBase(double b, double h, double hf, double bw, double hfh1, double bwh1)
		{
			width = b;
			height = h;
			topFlangeWidth = hf;
			wallWidth = bw;
			topFlangeHaunch = hfh1;
			wallHaunch = bwh1;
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

		/// <summary>How much deeper the flange is at the wall than at its edges.</summary>
		public double TopFlangeHaunch
		{
			get { return topFlangeHaunch; }
			set { topFlangeHaunch = value; GeometryChanged(); }
		}

		/// <summary>How much the wall widens on each side from the bottom up to the flange.</summary>
		public double WallHaunch
		{
			get { return wallHaunch; }
			set { wallHaunch = value; GeometryChanged(); }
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
			double w2 = wallWidth / 2;
			double underFlange = height - topFlangeWidth;
			double underHaunch = underFlange - topFlangeHaunch;

			Outline = new PolyLine2D(8);
			IList<ISegment2D> s = Outline.Segments;
			Outline.StartPoint = new Point(-b2, height);
			s.Add(new LineSegment2D(new Point(-b2, underFlange)));
			s.Add(new LineSegment2D(new Point(-w2 - wallHaunch, underHaunch)));
			s.Add(new LineSegment2D(new Point(-w2, 0)));
			s.Add(new LineSegment2D(new Point(w2, 0)));
			s.Add(new LineSegment2D(new Point(w2 + wallHaunch, underHaunch)));
			s.Add(new LineSegment2D(new Point(b2, underFlange)));
			s.Add(new LineSegment2D(new Point(b2, height)));
			s.Add(new LineSegment2D(new Point(-b2, height)));

			Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
		}
	}
}
