using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Section properties of a 2D shape: area A, shear areas Av1 and Av2, first moments Sx and Sy
	/// and second moments Ix, Iy, Ixy (about the axes of the shape's coordinates), centroid
	/// (Cgx, Cgy), principal moments I1, I2 and angle Alpha, torsion It, warping Iw, elastic and
	/// plastic moduli, shear centre (x0, y0) and the painted surface per length.
	/// </summary>
	public interface ICssCharacteristics
	{
		double A { get; set; }

		double Av1 { get; set; }

		double Av2 { get; set; }

		double Sx { get; set; }

		double Sy { get; set; }

		double Ix { get; set; }

		double Iy { get; set; }

		double Ixy { get; set; }

		double Ip { get; }

		double It { get; set; }

		double Cgx { get; }

		double Cgy { get; }

		double Rgx { get; }

		double Rgy { get; }

		double Rg1 { get; }

		double Rg2 { get; }

		double C { get; set; }

		double Iw { get; set; }

		double Wpl1 { get; set; }

		double Wpl2 { get; set; }

		double Wel1 { get; set; }

		double Wel2 { get; set; }

		double x0 { get; set; }

		double y0 { get; set; }

		double PaintingSurface { get; set; }

		double Alpha { get; }

		double I1 { get; }

		double I2 { get; }
	}

	/// <summary>Which side of a cut line is integrated: Left is to the left of its direction.</summary>
	public enum IntegrationSide
	{
		Left,
		Right,
	}

	/// <summary>
	/// A straight cut through a section: a point on it, its direction, and the side kept.
	/// </summary>
	public interface ICut
	{
		Point Point { get; }

		Vector Direction { get; }

		IntegrationSide Side { get; }
	}

	public partial class Cut : ICut
	{
		public Cut(IdaComPoint2D point, IdaComVector2D direction, IntegrationSide side)
		{
			Point = point;
			Direction = direction;
			Side = side;
		}

		public Point Point { get; set; }

		public Vector Direction { get; set; }

		public IntegrationSide Side { get; set; }
	}

	/// <summary>
	/// A 2D point as the section services pass it; converts to and from the WPF point.
	/// </summary>
	public struct IdaComPoint2D
	{
		public IdaComPoint2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public static implicit operator Point(IdaComPoint2D p)
		{
			return new Point(p.X, p.Y);
		}

		public static implicit operator IdaComPoint2D(Point p)
		{
			return new IdaComPoint2D(p.X, p.Y);
		}
	}

	/// <summary>
	/// A 2D vector as the section services pass it; converts to and from the WPF vector.
	/// </summary>
	public struct IdaComVector2D
	{
		public IdaComVector2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public static implicit operator Vector(IdaComVector2D v)
		{
			return new Vector(v.X, v.Y);
		}

		public static implicit operator IdaComVector2D(Vector v)
		{
			return new IdaComVector2D(v.X, v.Y);
		}
	}
}
