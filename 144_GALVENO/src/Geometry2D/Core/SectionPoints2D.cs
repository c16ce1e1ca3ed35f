using System;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A 2D point as the cross-section fibres pass it; converts to and from the WPF point and the
	/// section services' point.
	/// </summary>
	public struct LorvaVelPoint2D
	{
		public LorvaVelPoint2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public static implicit operator Point(LorvaVelPoint2D p)
		{
			return new Point(p.X, p.Y);
		}

		public static implicit operator LorvaVelPoint2D(Point p)
		{
			return new LorvaVelPoint2D(p.X, p.Y);
		}

		public static implicit operator IdaComPoint2D(LorvaVelPoint2D p)
		{
			return new IdaComPoint2D(p.X, p.Y);
		}

		public static implicit operator LorvaVelPoint2D(IdaComPoint2D p)
		{
			return new LorvaVelPoint2D(p.X, p.Y);
		}
	}

	/// <summary>
	/// A 2D vector as the cross-section fibres pass it; converts to and from the WPF vector and the
	/// section services' vector.
	/// </summary>
	public struct LorvaVelVector2D
	{
		public LorvaVelVector2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public static implicit operator Vector(LorvaVelVector2D v)
		{
			return new Vector(v.X, v.Y);
		}

		public static implicit operator IdaComVector2D(LorvaVelVector2D v)
		{
			return new IdaComVector2D(v.X, v.Y);
		}
	}

	/// <summary>
	/// How far a cut runs from its point: Through is the whole line, both ways.
	/// </summary>
	public enum DirectionType
	{
		Through
	}

	public partial class Cut
	{
		/// <summary>
		/// A cut of the given extent (the cut of the section characteristics is a whole line).
		/// </summary>
		public Cut(IdaComPoint2D point, DirectionType directionType, IdaComVector2D direction, IntegrationSide side)
			: this(point, direction, side)
		{
			DirectionType = directionType;
		}

		public DirectionType DirectionType { get; set; }
	}
}
