using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// One view (XY plan or XZ elevation) of a tendon given by a polygon. Each point keeps its
	/// horizontal position (x along the reference curve) and its vertical distance below the top
	/// surface of the member's cross-section there, so the tendon follows the member when the
	/// section changes; the curve is the polygon through the points at their heights.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonSourceGeometryPolygon : PersistentBase, ITendonSourceGeometryPolygon
	{
		private readonly Projection2D projection;
		private List<ITendonSourceGeometryPolygonPoint> points = new List<ITendonSourceGeometryPolygonPoint>();
		private ITendonReferenceGeometry referenceGeometry;

		[NonSerialized]
		private IPolyLine2D curve;

		[NonSerialized]
		private WeakReference sourceGeometry2DPolygons;

		public TendonSourceGeometryPolygon(Projection2D projection)
		{
			this.projection = projection;
		}

		/// <summary>
		/// The polygon through the points; null when it is not valid.
		/// </summary>
		public IPolyLine2D Curve
		{
			get
			{
				if (curve == null && IsValid)
				{
					var line = new PolyLine2D(PointAt(points[0]));
					for (int i = 1; i < points.Count; i++)
					{
						line.Segments.Add(new LineSegment2D(PointAt(points[i])));
					}

					curve = line;
				}

				return curve;
			}
		}

		/// <summary>
		/// At least two points, each further along than the one before.
		/// </summary>
		public bool IsValid
		{
			get
			{
				if (points.Count < 2)
				{
					return false;
				}

				for (int i = 1; i < points.Count; i++)
				{
					if (points[i].HorizontalDistanceValue <= points[i - 1].HorizontalDistanceValue)
					{
						return false;
					}
				}

				return true;
			}
		}

		public ITendonReferenceGeometry ReferenceGeometry
		{
			get { return referenceGeometry; }
			set
			{
				if (referenceGeometry != value)
				{
					ObservableItemsTools.SetNewObservedValue(value, ref referenceGeometry, OnPropertyChangedHandler);
					curve = null;
					Modify();
					OnPropertyChanged("ReferenceGeometry");
				}
			}
		}

		/// <summary>
		/// The source geometry that holds this view.
		/// </summary>
		internal TendonSourceGeometry2DPolygons SourceGeometry2DPolygons
		{
			get { return sourceGeometry2DPolygons?.Target as TendonSourceGeometry2DPolygons; }
			set { sourceGeometry2DPolygons = value == null ? null : new WeakReference(value); }
		}

		/// <summary>
		/// Takes the vertices of the polygon (x along the reference curve, height in the view) as
		/// the points, measuring their heights from the given surface. False, and the points are
		/// kept, when the vertices do not run forward along x.
		/// </summary>
		public bool CreateFromPolygon(IPolygon2D polygon, VerticalDistanceFrom defaultVerticalDistanceFrom)
		{
			var created = new List<ITendonSourceGeometryPolygonPoint>();
			Point? previous = null;
			foreach (Point vertex in polygon)
			{
				if (previous.HasValue && vertex.X <= previous.Value.X)
				{
					return false;
				}

				var point = new TendonSourceGeometryPolygonPoint();
				point.VerticalDistance = defaultVerticalDistanceFrom;
				point.HorizontalDistanceValue = vertex.X;
				point.VerticalDistanceValue = Surface(vertex.X) - vertex.Y;
				created.Add(point);
				previous = vertex;
			}

			if (created.Count < 2)
			{
				return false;
			}

			foreach (var point in points)
			{
				if (point is INotifyPropertyChanged observed)
				{
					observed.PropertyChanged -= OnPropertyChangedHandler;
				}
			}

			points = created;
			foreach (var point in points)
			{
				ObservableItemsTools.AttachObservedValue(point, OnPropertyChangedHandler);
			}

			curve = null;
			Modify();
			OnPropertyChanged("Points");
			return true;
		}

		/// <summary>
		/// Copies of the points to the target polygon (its reference geometry stays).
		/// </summary>
		public void CopyTo(ITendonSourceGeometryPolygon to)
		{
			if (!(to is TendonSourceGeometryPolygon target))
			{
				return;
			}

			target.points = new List<ITendonSourceGeometryPolygonPoint>();
			foreach (var point in points)
			{
				var copy = (ITendonSourceGeometryPolygonPoint)((ICloneable)point).Clone();
				ObservableItemsTools.AttachObservedValue(copy, target.OnPropertyChangedHandler);
				target.points.Add(copy);
			}

			target.curve = null;
			target.Modify();
		}

		/// <summary>
		/// Drops the curve, so that it is worked out again from the points.
		/// </summary>
		public void Reset()
		{
			curve = null;
		}

		public override void OnLoad()
		{
			base.OnLoad();
			curve = null;
			ObservableItemsTools.AttachObservedValue(referenceGeometry, OnPropertyChangedHandler);
			foreach (var point in points)
			{
				ObservableItemsTools.AttachObservedValue(point, OnPropertyChangedHandler);
			}
		}

		private Point PointAt(ITendonSourceGeometryPolygonPoint point)
		{
			double x = point.HorizontalDistanceValue;
			return new Point(x, Surface(x) - point.VerticalDistanceValue);
		}

		/// <summary>
		/// The level the vertical distance is measured from: the top surface, whatever the point's
		/// VerticalDistance says (the only surface worked out).
		/// </summary>
		private double Surface(double x)
		{
			return TendonGeometryOperation.GetTopSurface(referenceGeometry, projection, x);
		}

		private void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
		{
			curve = null;
			Modify();
			OnPropertyChanged(e.PropertyName);
		}
	}
}
