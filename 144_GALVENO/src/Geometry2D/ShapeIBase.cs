using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Solid I section, symmetric about the vertical axis: top flange width Bh and thickness Th,
	/// bottom flange width Bs and thickness Ts (at the flange edges), wall (web) width Tw, total
	/// height H. Tfh deepens the top flange from Th at its edges to Th + Tfh where it meets the
	/// wall, Bfh thickens the bottom flange from Ts to Ts + Bfh in the same way. The outline has
	/// twelve segments, counter-clockwise from the top left corner (down the left edge of the top
	/// flange, along its underside, down the wall, along the bottom flange, across the bottom and
	/// back up), and is moved so that the centroid lies at the origin.
	/// </summary>
	public class ShapeIBase : Region2D
	{
		private double h = 0.8;
		private double bh = 0.45;
		private double bs = 0.25;
		private double th = 0.18;
		private double ts = 0.18;
		private double tw = 0.16;
		private double tfh = 0.03;
		private double bfh = 0.03;

		public ShapeIBase()
		{
			// Used for deserialization, so no outline is built here.
			StartDeserialization();
		}

		/// <summary>Total height.</summary>
		public double H
		{
			get { return h; }
			set { h = value; GeometryChanged(); }
		}

		/// <summary>Width of the top flange.</summary>
		public double Bh
		{
			get { return bh; }
			set { bh = value; GeometryChanged(); }
		}

		/// <summary>Width of the bottom flange.</summary>
		public double Bs
		{
			get { return bs; }
			set { bs = value; GeometryChanged(); }
		}

		/// <summary>Thickness of the top flange at its edges.</summary>
		public double Th
		{
			get { return th; }
			set { th = value; GeometryChanged(); }
		}

		/// <summary>Thickness of the bottom flange at its edges.</summary>
		public double Ts
		{
			get { return ts; }
			set { ts = value; GeometryChanged(); }
		}

		/// <summary>Width of the wall.</summary>
		public double Tw
		{
			get { return tw; }
			set { tw = value; GeometryChanged(); }
		}

		/// <summary>How much deeper the top flange is at the wall than at its edges.</summary>
		public double Tfh
		{
			get { return tfh; }
			set { tfh = value; GeometryChanged(); }
		}

		/// <summary>How much thicker the bottom flange is at the wall than at its edges.</summary>
		public double Bfh
		{
			get { return bfh; }
			set { bfh = value; GeometryChanged(); }
		}

		/// <summary>
		/// The deserializer sets this last; any value ends deserialization and builds the outline.
		/// </summary>
		public bool EndOfDeserialization
		{
			get { return true; }
			set { EndDeserialization(); }
		}

		protected override void GeometryChanged()
		{
			if (IsEditing)
			{
				return;
			}

			double top2 = bh / 2;
			double bottom2 = bs / 2;
			double w2 = tw / 2;
			double underTop = h - th;
			double wallTop = underTop - tfh;
			double wallBottom = ts + bfh;

			Outline = new PolyLine2D(12);
			IList<ISegment2D> s = Outline.Segments;
			Outline.StartPoint = new Point(-top2, h);
			s.Add(new LineSegment2D(new Point(-top2, underTop)));
			s.Add(new LineSegment2D(new Point(-w2, wallTop)));
			s.Add(new LineSegment2D(new Point(-w2, wallBottom)));
			s.Add(new LineSegment2D(new Point(-bottom2, ts)));
			s.Add(new LineSegment2D(new Point(-bottom2, 0)));
			s.Add(new LineSegment2D(new Point(bottom2, 0)));
			s.Add(new LineSegment2D(new Point(bottom2, ts)));
			s.Add(new LineSegment2D(new Point(w2, wallBottom)));
			s.Add(new LineSegment2D(new Point(w2, wallTop)));
			s.Add(new LineSegment2D(new Point(top2, underTop)));
			s.Add(new LineSegment2D(new Point(top2, h)));
			s.Add(new LineSegment2D(new Point(-top2, h)));

			Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
		}
	}
}
