using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Solid trapezoid, symmetric about the vertical axis: bottom width Bb, top width Bt, height H.
	/// The outline has four segments, counter-clockwise from the bottom left corner, and is moved
	/// so that the centroid lies at the origin.
	/// </summary>
	public class Trapezoid1 : Region2D
	{
		private double h = 0.8;
		private double bt = 0.5;
		private double bb = 0.3;

		public Trapezoid1()
		{
			// Used for deserialization, so no outline is built here.
			StartDeserialization();
		}

		/// <summary>Height.</summary>
		public double H
		{
			get { return h; }
			set { h = value; GeometryChanged(); }
		}

		/// <summary>Width at the top.</summary>
		public double Bt
		{
			get { return bt; }
			set { bt = value; GeometryChanged(); }
		}

		/// <summary>Width at the bottom.</summary>
		public double Bb
		{
			get { return bb; }
			set { bb = value; GeometryChanged(); }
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

			Outline = new PolyLine2D(4);
			IList<ISegment2D> s = Outline.Segments;
			Outline.StartPoint = new Point(-bb / 2, 0);
			s.Add(new LineSegment2D(new Point(bb / 2, 0)));
			s.Add(new LineSegment2D(new Point(bt / 2, h)));
			s.Add(new LineSegment2D(new Point(-bt / 2, h)));
			s.Add(new LineSegment2D(new Point(-bb / 2, 0)));

			Shapes.ShapeHelper.CalculateGeometricalCharacteristicsShapeAndOpenings(this);
		}
	}
}
