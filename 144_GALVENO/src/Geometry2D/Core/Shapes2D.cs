using System;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Kind of a parametric 2D shape.
	/// </summary>
	public enum FormType
	{
		General,
		MassiveT,
		MassiveT1,
		MassiveT2,
		MassiveTChamfer1,
		MassiveTChamfer2,
		MassiveTT,
		MassiveTT1,
		MassiveTrev,
		MassiveTrev1,
		MassiveTrev2,
		MassiveOval,
		Octagonal,
		RectOnTrapezoidSheet,
		CellOne,
		CellTwo,
		BeamShapeBox,
		BeamShapeBox1,
		BeamShapeIHaunchChamfer,
		BeamShapeIHaunchChamferAssym,
		BeamShapeIrevDegen,
		BeamShapeRevU,
		BeamShapeTrevChamferHaunchD,
		BeamShapeTrevChamferHaunchS,
		BeamShapeTrevDegen,
		CompositeBeamBox,
		CompositeBeamBox1,
		CompositeBeamIgenT,
		CompositeBeamPlate,
		CompositeBeamRT,
		CompositeBeamShapeChamf,
		CompositeBeamShapeChamfAssym,
		CompositeBeamShapeIT,
		CompositeBeamShapeITAssym,
		CompositeBeamShapeIgen,
		CompositeBeamShapeTT,
		CompositeBeamTrapezoid,
		CompositeBeamTresT,
		CompositeBeamTrevResI,
		CompositeBeamTrevResI1,
		CompositeBeamTrevT,
	}

	/// <summary>
	/// A solid rectangle Width x Height centred on (OffsetY, OffsetZ), drawn counter-clockwise
	/// from its lower left corner.
	/// </summary>
	public class Rectangle2D : Region2D
	{
		private double width;
		private double height;
		private double offsetY;
		private double offsetZ;

		public Rectangle2D()
		{
			StartDeserialization();
		}

		public Rectangle2D(bool initialize)
		{
			if (initialize)
			{
				CreateGeometry();
			}
		}

		public Rectangle2D(double width, double height, bool initialize = true)
		{
			this.width = width;
			this.height = height;
			if (initialize)
			{
				CreateGeometry();
			}
		}

		public double Width
		{
			get { return width; }
			set { width = value; GeometryChanged(); }
		}

		public double Height
		{
			get { return height; }
			set { height = value; GeometryChanged(); }
		}

		public double OffsetY
		{
			get { return offsetY; }
			set { offsetY = value; GeometryChanged(); }
		}

		public double OffsetZ
		{
			get { return offsetZ; }
			set { offsetZ = value; GeometryChanged(); }
		}

		/// <summary>Places the centre of the rectangle at (offsetY, offsetZ).</summary>
		public void SetPosition(double offsetY, double offsetZ)
		{
			this.offsetY = offsetY;
			this.offsetZ = offsetZ;
			GeometryChanged();
		}

		protected virtual void CreateGeometry()
		{
			GeometryChanged();
		}

		protected override void GeometryChanged()
		{
			if (IsEditing)
			{
				return;
			}

			var outline = new PolyLine2D(4) { StartPoint = new Point(-width / 2 + offsetY, -height / 2 + offsetZ) };
			outline.Segments.Add(new LineSegment2D(new Point(width / 2 + offsetY, -height / 2 + offsetZ)));
			outline.Segments.Add(new LineSegment2D(new Point(width / 2 + offsetY, height / 2 + offsetZ)));
			outline.Segments.Add(new LineSegment2D(new Point(-width / 2 + offsetY, height / 2 + offsetZ)));
			outline.Segments.Add(new LineSegment2D(new Point(-width / 2 + offsetY, -height / 2 + offsetZ)));
			Outline = outline;
		}
	}

	/// <summary>
	/// A solid circle of the given diameter centred on the origin, drawn as two half arcs.
	/// </summary>
	public class ShapeO : Region2D
	{
		private double diameter;

		public ShapeO()
		{
			StartDeserialization();
		}

		public ShapeO(double diameter)
		{
			this.diameter = diameter;
			GeometryChanged();
		}

		public double Diameter
		{
			get { return diameter; }
			set { diameter = value; GeometryChanged(); }
		}

		public double Radius
		{
			get { return diameter / 2; }
		}

		protected override void GeometryChanged()
		{
			if (IsEditing)
			{
				return;
			}

			Outline = Circle(Radius);
		}

		/// <summary>A counter-clockwise circle about the origin made of two half arcs.</summary>
		internal static PolyLine2D Circle(double radius)
		{
			var circle = new PolyLine2D(2) { StartPoint = new Point(radius, 0) };
			circle.Segments.Add(new CircularArcSegment2D(new Point(-radius, 0), new Point(0, radius)));
			circle.Segments.Add(new CircularArcSegment2D(new Point(radius, 0), new Point(0, -radius)));
			return circle;
		}
	}
}
