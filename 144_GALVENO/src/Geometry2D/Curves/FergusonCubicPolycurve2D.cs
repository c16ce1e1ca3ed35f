using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A control point of a Ferguson curve: the point P and the tangent vector V there. V points
	/// along the curve away from the point: towards the next point when NextDirection is 1,
	/// towards the previous one when it is -1. The last point has no next point, so its V always
	/// points back along the curve.
	/// </summary>
	public interface IFergusonControlPoint : INotifyPropertyChanged
	{
		Point P { get; set; }
		Vector V { get; set; }
		int NextDirection { get; set; }
	}

	public class FergusonControlPoint : IFergusonControlPoint
	{
		private Point p;
		private Vector v;
		private int nextDirection = 1;

		public event PropertyChangedEventHandler PropertyChanged;

		public Point P
		{
			get { return p; }
			set { p = value; Changed("P"); }
		}

		public Vector V
		{
			get { return v; }
			set { v = value; Changed("V"); }
		}

		public int NextDirection
		{
			get { return nextDirection; }
			set { nextDirection = value; Changed("NextDirection"); }
		}

		private void Changed(string property)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
		}
	}

	/// <summary>
	/// A curve of Ferguson (cubic Hermite) pieces through its control points: the piece from P_i
	/// to P_i+1 is r(u) = (2u^3 - 3u^2 + 1) P_i + (-2u^3 + 3u^2) P_i+1 + (u^3 - 2u^2 + u) T_i +
	/// (u^3 - u^2) T_i+1 with the tangents along the way of the curve at its two ends (see
	/// IFergusonControlPoint for how V gives them).
	/// </summary>
	public interface IFergusonCubicPolycurve2D : INotifyPropertyChanged
	{
		IList<IFergusonControlPoint> ControlPoints { get; }

		/// <summary>The point at t (0 the first control point, 1 the last; the pieces share t evenly).</summary>
		Point GetPoint(double t);

		/// <summary>The bounding box of the curve.</summary>
		Rect Boundary();

		/// <summary>The curve as straight lines; the tangent turns by no more than angleStep (radians) along each.</summary>
		IPolyLine2D ConvertToPolyLine(double angleStep);
	}

	public class FergusonCubicPolycurve2D : IFergusonCubicPolycurve2D
	{
		private const int Samples = 64;

		private readonly ObservableCollection<IFergusonControlPoint> controlPoints = new ObservableCollection<IFergusonControlPoint>();

		public FergusonCubicPolycurve2D()
		{
			controlPoints.CollectionChanged += OnControlPointsChanged;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public IList<IFergusonControlPoint> ControlPoints => controlPoints;

		public Point GetPoint(double t)
		{
			int pieces = controlPoints.Count - 1;
			if (pieces < 1)
			{
				return controlPoints.Count == 1 ? controlPoints[0].P : new Point();
			}

			double s = Math.Min(1, Math.Max(0, t)) * pieces;
			int i = Math.Min(pieces - 1, (int)Math.Floor(s));
			return PieceAt(i, s - i);
		}

		public Rect Boundary()
		{
			Rect bounds = Rect.Empty;
			int pieces = controlPoints.Count - 1;
			if (pieces < 1)
			{
				if (controlPoints.Count == 1)
				{
					bounds.Union(controlPoints[0].P);
				}

				return bounds;
			}

			for (int i = 0; i < pieces; i++)
			{
				for (int k = 0; k <= Samples; k++)
				{
					bounds.Union(PieceAt(i, (double)k / Samples));
				}
			}

			return bounds;
		}

		public IPolyLine2D ConvertToPolyLine(double angleStep)
		{
			var polyline = new PolyLine2D();
			if (controlPoints.Count == 0)
			{
				return polyline;
			}

			polyline.StartPoint = controlPoints[0].P;
			for (int i = 0; i < controlPoints.Count - 1; i++)
			{
				// how far the tangent turns along the piece, summed over fine steps
				double turn = 0;
				Vector last = PieceTangent(i, 0);
				for (int k = 1; k <= Samples; k++)
				{
					Vector tangent = PieceTangent(i, (double)k / Samples);
					if (last.Length > 0 && tangent.Length > 0)
					{
						turn += Math.Abs(Vector.AngleBetween(last, tangent)) * Math.PI / 180;
					}

					last = tangent;
				}

				int n = angleStep > 0 ? Math.Max(1, (int)Math.Ceiling(turn / angleStep)) : 1;
				for (int k = 1; k <= n; k++)
				{
					polyline.Segments.Add(new LineSegment2D(PieceAt(i, (double)k / n)));
				}
			}

			return polyline;
		}

		/// <summary>
		/// The tangents of piece i at its start and at its end, in the way of the curve.
		/// </summary>
		private void PieceTangents(int i, out Vector start, out Vector end)
		{
			IFergusonControlPoint a = controlPoints[i];
			IFergusonControlPoint b = controlPoints[i + 1];
			start = a.NextDirection < 0 ? -a.V : a.V;
			bool bIsLast = i + 1 == controlPoints.Count - 1;
			end = bIsLast || b.NextDirection < 0 ? -b.V : b.V;
		}

		private Point PieceAt(int i, double u)
		{
			Vector t0, t1;
			PieceTangents(i, out t0, out t1);
			Point p0 = controlPoints[i].P, p1 = controlPoints[i + 1].P;
			double u2 = u * u, u3 = u2 * u;
			double h00 = 2 * u3 - 3 * u2 + 1, h01 = -2 * u3 + 3 * u2, h10 = u3 - 2 * u2 + u, h11 = u3 - u2;
			return new Point(
				h00 * p0.X + h01 * p1.X + h10 * t0.X + h11 * t1.X,
				h00 * p0.Y + h01 * p1.Y + h10 * t0.Y + h11 * t1.Y);
		}

		private Vector PieceTangent(int i, double u)
		{
			Vector t0, t1;
			PieceTangents(i, out t0, out t1);
			Point p0 = controlPoints[i].P, p1 = controlPoints[i + 1].P;
			double u2 = u * u;
			double d00 = 6 * u2 - 6 * u, d01 = -6 * u2 + 6 * u, d10 = 3 * u2 - 4 * u + 1, d11 = 3 * u2 - 2 * u;
			return new Vector(
				d00 * p0.X + d01 * p1.X + d10 * t0.X + d11 * t1.X,
				d00 * p0.Y + d01 * p1.Y + d10 * t0.Y + d11 * t1.Y);
		}

		private void OnControlPointsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
			{
				foreach (IFergusonControlPoint point in e.OldItems)
				{
					point.PropertyChanged -= OnControlPointChanged;
				}
			}

			if (e.NewItems != null)
			{
				foreach (IFergusonControlPoint point in e.NewItems)
				{
					point.PropertyChanged += OnControlPointChanged;
				}
			}

			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ControlPoints"));
		}

		private void OnControlPointChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ControlPoints"));
		}
	}
}
