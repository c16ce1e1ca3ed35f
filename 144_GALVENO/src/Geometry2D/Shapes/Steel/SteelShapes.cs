using System;
using System.Windows;

namespace GALVENO.Geometry2D.Shapes.Steel
{
	/// <summary>
	/// Base of the rolled and formed steel profiles: the outline is rebuilt from the dimensions
	/// whenever one changes. Coordinates: x along the width, y along the height or depth, the
	/// origin at the centre of the bounding box (for the doubly symmetric profiles, the centroid).
	/// </summary>
	public abstract class CssSteelShape : Region2D
	{
		private bool mirrorY;
		private bool mirrorZ;

		/// <summary>Mirrored about the x axis (upside down).</summary>
		public bool MirrorY
		{
			get { return mirrorY; }
			set { mirrorY = value; GeometryChanged(); }
		}

		/// <summary>Mirrored about the y axis (left for right).</summary>
		public bool MirrorZ
		{
			get { return mirrorZ; }
			set { mirrorZ = value; GeometryChanged(); }
		}

		protected void Set(ref double field, double value)
		{
			field = value;
			GeometryChanged();
		}

		/// <summary>Builds the outline and openings from the dimensions (skipped while editing).</summary>
		protected override void GeometryChanged()
		{
			if (IsEditing)
			{
				return;
			}

			Openings.Clear();
			Outline = Mirror(CreateOutline());
			foreach (var opening in CreateOpenings())
			{
				Openings.Add(Mirror(opening));
			}
		}

		protected abstract PolyLine2D CreateOutline();

		protected virtual PolyLine2D[] CreateOpenings()
		{
			return new PolyLine2D[0];
		}

		/// <summary>
		/// Starts a polyline builder: Line(x, y) adds a straight segment, Fillet(cx, cy, r, ...)
		/// a quarter arc.
		/// </summary>
		protected static PolyLineBuilder Start(double x, double y)
		{
			return new PolyLineBuilder(new Point(x, y));
		}

		private PolyLine2D Mirror(PolyLine2D polyline)
		{
			if (!mirrorY && !mirrorZ)
			{
				return polyline;
			}

			Func<Point, Point> m = p => new Point(mirrorZ ? -p.X : p.X, mirrorY ? -p.Y : p.Y);
			var result = new PolyLine2D(polyline.Segments.Count) { StartPoint = m(polyline.StartPoint) };
			foreach (var segment in polyline.Segments)
			{
				var arc = segment as CircularArcSegment2D;
				result.Segments.Add(arc != null ? (ISegment2D)new CircularArcSegment2D(m(arc.EndPoint), m(arc.Point)) : new LineSegment2D(m(segment.EndPoint)));
			}

			return result;
		}

		protected sealed class PolyLineBuilder
		{
			private static readonly double Diagonal = Math.Sqrt(0.5);
			private readonly PolyLine2D polyline = new PolyLine2D();

			public PolyLineBuilder(Point start)
			{
				polyline.StartPoint = start;
			}

			public PolyLine2D PolyLine
			{
				get { return polyline; }
			}

			public PolyLineBuilder Line(double x, double y)
			{
				polyline.Segments.Add(new LineSegment2D(new Point(x, y)));
				return this;
			}

			/// <summary>
			/// A quarter arc of radius r about (cx, cy) ending at (x, y); its middle point lies
			/// toward (dx, dy) from the centre (each +1 or -1). A zero radius adds nothing.
			/// </summary>
			public PolyLineBuilder Arc(double cx, double cy, double r, int dx, int dy, double x, double y)
			{
				if (r > 0)
				{
					polyline.Segments.Add(new CircularArcSegment2D(new Point(x, y), new Point(cx + dx * r * Diagonal, cy + dy * r * Diagonal)));
				}

				return this;
			}

			/// <summary>
			/// As <see cref="Arc"/>, but a zero radius adds a segment of no length, so that the
			/// outline keeps its number of segments.
			/// </summary>
			public PolyLineBuilder Edge(double cx, double cy, double r, int dx, int dy, double x, double y)
			{
				return r > 0 ? Arc(cx, cy, r, dx, dy, x, y) : Line(x, y);
			}
		}
	}

	/// <summary>
	/// Rolled I section: height, flange width, web and flange thickness, root radius R (also
	/// called Arc) between web and flanges, edge radius R1 at the inner corners of the flange tips.
	/// The outline runs counter-clockwise from the bottom right corner in 20 segments (an edge
	/// radius of 0 leaves a segment of no length), the order the section's stress points read.
	/// </summary>
	public class CssSteelShapeIrec : CssSteelShape
	{
		private double height;
		private double width;
		private double webThickness;
		private double flangeThickness;
		private double r;
		private double r1;

		public CssSteelShapeIrec()
		{
			StartDeserialization();
		}

		public CssSteelShapeIrec(double height, double width, double webThickness, double flangeThickness, double r)
		{
			this.height = height;
			this.width = width;
			this.webThickness = webThickness;
			this.flangeThickness = flangeThickness;
			this.r = r;
			GeometryChanged();
		}

		public double Height { get { return height; } set { Set(ref height, value); } }

		public double Width { get { return width; } set { Set(ref width, value); } }

		public double WebThickness { get { return webThickness; } set { Set(ref webThickness, value); } }

		public double FlangeThickness { get { return flangeThickness; } set { Set(ref flangeThickness, value); } }

		public double Tw { get { return webThickness; } }

		public double Tf { get { return flangeThickness; } }

		/// <summary>Root radius.</summary>
		public double R { get { return r; } set { Set(ref r, value); } }

		/// <summary>Root radius (the same as R).</summary>
		public double Arc { get { return r; } set { Set(ref r, value); } }

		/// <summary>Edge radius at the inner corners of the flange tips.</summary>
		public double R1 { get { return r1; } set { Set(ref r1, value); } }

		protected override PolyLine2D CreateOutline()
		{
			double h = height / 2, b = width / 2, w = webThickness / 2, f = h - flangeThickness, t = r1;
			return Start(b, -h)
				.Line(b, -f - t).Edge(b - t, -f - t, t, 1, 1, b - t, -f)
				.Line(w + r, -f)
				.Arc(w + r, -f + r, r, -1, -1, w, -f + r)
				.Line(w, f - r)
				.Arc(w + r, f - r, r, -1, 1, w + r, f)
				.Line(b - t, f).Edge(b - t, f + t, t, 1, -1, b, f + t)
				.Line(b, h).Line(-b, h)
				.Line(-b, f + t).Edge(-b + t, f + t, t, -1, -1, -b + t, f)
				.Line(-w - r, f)
				.Arc(-w - r, f - r, r, 1, 1, -w, f - r)
				.Line(-w, -f + r)
				.Arc(-w - r, -f + r, r, 1, -1, -w - r, -f)
				.Line(-b + t, -f).Edge(-b + t, -f - t, t, -1, 1, -b, -f - t)
				.Line(-b, -h).Line(b, -h).PolyLine;
		}
	}

	/// <summary>
	/// Rolled T section: flange on top (width Width, thickness Tf), web below it (thickness Tw),
	/// overall height Height, root radius R; the origin at the middle of the top of the flange.
	/// </summary>
	public class CssSteelShapeTrec : CssSteelShape
	{
		private double height;
		private double width;
		private double tw;
		private double tf;
		private double r;

		public CssSteelShapeTrec()
		{
			StartDeserialization();
		}

		public CssSteelShapeTrec(double height, double width, double tw, double tf, double r)
		{
			this.height = height;
			this.width = width;
			this.tw = tw;
			this.tf = tf;
			this.r = r;
			GeometryChanged();
		}

		public double Height { get { return height; } set { Set(ref height, value); } }

		public double Width { get { return width; } set { Set(ref width, value); } }

		public double Tw { get { return tw; } set { Set(ref tw, value); } }

		public double Tf { get { return tf; } set { Set(ref tf, value); } }

		public double R { get { return r; } set { Set(ref r, value); } }

		protected override PolyLine2D CreateOutline()
		{
			double b = width / 2, w = tw / 2;
			return Start(-b, 0)
				.Line(-b, -tf).Line(-w - r, -tf)
				.Arc(-w - r, -tf - r, r, 1, 1, -w, -tf - r)
				.Line(-w, -height).Line(w, -height).Line(w, -tf - r)
				.Arc(w + r, -tf - r, r, -1, 1, w + r, -tf)
				.Line(b, -tf).Line(b, 0).Line(-b, 0).PolyLine;
		}
	}

	/// <summary>
	/// Rolled channel (U): depth, flange width Width (also B), flange and web thickness, root
	/// radius Rw; the web on the left (x = 0 at its back), flanges toward +x.
	/// </summary>
	public class CssSteelChannel : CssSteelShape
	{
		private double depth;
		private double width;
		private double tw;
		private double tf;
		private double rw;

		public CssSteelChannel()
		{
			StartDeserialization();
		}

		public CssSteelChannel(double depth, double width, double tw, double tf, double rw)
		{
			this.depth = depth;
			this.width = width;
			this.tw = tw;
			this.tf = tf;
			this.rw = rw;
			GeometryChanged();
		}

		public double Depth { get { return depth; } set { Set(ref depth, value); } }

		public double Width { get { return width; } set { Set(ref width, value); } }

		/// <summary>Flange width (the same as Width).</summary>
		public double B { get { return width; } }

		public double Tw { get { return tw; } set { Set(ref tw, value); } }

		public double Tf { get { return tf; } set { Set(ref tf, value); } }

		public double Rw { get { return rw; } set { Set(ref rw, value); } }

		protected override PolyLine2D CreateOutline()
		{
			double h = depth / 2, f = h - tf;
			return Start(0, -h)
				.Line(width, -h).Line(width, -f).Line(tw + rw, -f)
				.Arc(tw + rw, -f + rw, rw, -1, -1, tw, -f + rw)
				.Line(tw, f - rw)
				.Arc(tw + rw, f - rw, rw, -1, 1, tw + rw, f)
				.Line(width, f).Line(width, h).Line(0, h).Line(0, -h).PolyLine;
		}
	}

	/// <summary>
	/// Angle (L): leg Width along x, leg Depth along y, both of the given thickness; the corner
	/// at the origin.
	/// </summary>
	public class CssSteelAngle : CssSteelShape
	{
		private double width;
		private double depth;
		private double thickness;

		public CssSteelAngle()
		{
			StartDeserialization();
		}

		public CssSteelAngle(double width, double depth, double thickness)
		{
			this.width = width;
			this.depth = depth;
			this.thickness = thickness;
			GeometryChanged();
		}

		public double Width { get { return width; } set { Set(ref width, value); } }

		public double Depth { get { return depth; } set { Set(ref depth, value); } }

		public double Thickness { get { return thickness; } set { Set(ref thickness, value); } }

		protected override PolyLine2D CreateOutline()
		{
			return Start(0, 0).Line(width, 0).Line(width, thickness).Line(thickness, thickness).Line(thickness, depth).Line(0, depth).Line(0, 0).PolyLine;
		}
	}

	/// <summary>
	/// Circular hollow section: outer radius and wall thickness, centred on the origin.
	/// </summary>
	public class CssSteelCircularHollow : CssSteelShape
	{
		private double radius;
		private double thickness;

		public CssSteelCircularHollow()
		{
			StartDeserialization();
		}

		public CssSteelCircularHollow(double radius, double thickness)
		{
			this.radius = radius;
			this.thickness = thickness;
			GeometryChanged();
		}

		public double Radius { get { return radius; } set { Set(ref radius, value); } }

		public double Thickness { get { return thickness; } set { Set(ref thickness, value); } }

		protected override PolyLine2D CreateOutline()
		{
			return ShapeO.Circle(radius);
		}

		protected override PolyLine2D[] CreateOpenings()
		{
			return new[] { ShapeO.Circle(radius - thickness) };
		}
	}

	/// <summary>
	/// Rectangular hollow section: Width along x, Depth along y, wall thickness, inner and
	/// outer corner radii; centred on the origin.
	/// </summary>
	public class CssSteelRectangularHollow : CssSteelShape
	{
		private double width;
		private double depth;
		private double thickness;
		private double innerRadius;
		private double outerRadius;

		public CssSteelRectangularHollow()
		{
			StartDeserialization();
		}

		public CssSteelRectangularHollow(double width, double depth, double thickness, double innerRadius, double outerRadius)
		{
			this.width = width;
			this.depth = depth;
			this.thickness = thickness;
			this.innerRadius = innerRadius;
			this.outerRadius = outerRadius;
			GeometryChanged();
		}

		public double Width { get { return width; } set { Set(ref width, value); } }

		public double Depth { get { return depth; } set { Set(ref depth, value); } }

		public double Thickness { get { return thickness; } set { Set(ref thickness, value); } }

		public double InnerRadius { get { return innerRadius; } set { Set(ref innerRadius, value); } }

		public double OuterRadius { get { return outerRadius; } set { Set(ref outerRadius, value); } }

		protected override PolyLine2D CreateOutline()
		{
			return RoundedRectangle(width / 2, depth / 2, outerRadius);
		}

		protected override PolyLine2D[] CreateOpenings()
		{
			return new[] { RoundedRectangle(width / 2 - thickness, depth / 2 - thickness, innerRadius) };
		}

		private static PolyLine2D RoundedRectangle(double b, double h, double r)
		{
			return Start(-b + r, -h)
				.Line(b - r, -h).Arc(b - r, -h + r, r, 1, -1, b, -h + r)
				.Line(b, h - r).Arc(b - r, h - r, r, 1, 1, b - r, h)
				.Line(-b + r, h).Arc(-b + r, h - r, r, -1, 1, -b, h - r)
				.Line(-b, -h + r).Arc(-b + r, -h + r, r, -1, -1, -b + r, -h).PolyLine;
		}
	}

	/// <summary>
	/// A thin-walled (cold-formed) section given by its outline; its wall thickness drives the
	/// centre-line calculation of the shear centre.
	/// </summary>
	public class CssSteelShapeThinWall : Region2D
	{
		public double Thickness { get; set; }
	}
}
