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
	/// Base of the span shapes (TendonSourceGeometrySpanType1 ... 7). A span lies over a stretch
	/// of the reference curve (its BottomLine, given by the source geometry that holds the span);
	/// its characteristic points give the heights of the tendon, measured in the span's view from
	/// the surface of the member's cross-section (SetPointVerticalValue). The curve each shape
	/// builds is kept until a point, the reference geometry or the stretch changes.
	/// </summary>
	[BriviDexIgnoreClass]
	internal abstract class TendonSourceGeometrySpan : PersistentBase, ITendonSourceGeometrySpan
	{
		private ITendonSourceGeometrySpanPointBase startPoint;
		private ITendonSourceGeometrySpanPointBase endPoint;
		private ITendonReferenceGeometry referenceGeometry;
		private Projection2D projection = Projection2D.XZ;

		[NonSerialized]
		private IPolyLine2D bottomLine;

		/// <summary>
		/// The points the shape works out from its characteristic points; kept until a change.
		/// </summary>
		[NonSerialized]
		protected IList<Point> realPoints;

		/// <summary>
		/// The curve the shape built; kept until a change.
		/// </summary>
		[NonSerialized]
		private IPolyLine2D spanCurve;

		/// <summary>
		/// Raised when the shape has built its curve anew.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler CurveChanged;

		public ITendonSourceGeometrySpanPointBase StartPoint
		{
			get { return startPoint; }
			set
			{
				ObservableItemsTools.SetNewObservedValue(value, ref startPoint, OnPropertyChangedHandler);
				Changed("StartPoint");
			}
		}

		public ITendonSourceGeometrySpanPointBase EndPoint
		{
			get { return endPoint; }
			set
			{
				ObservableItemsTools.SetNewObservedValue(value, ref endPoint, OnPropertyChangedHandler);
				Changed("EndPoint");
			}
		}

		/// <summary>
		/// The reference geometry whose member cross-sections the heights are measured from.
		/// </summary>
		public ITendonReferenceGeometry ReferenceGeometry
		{
			get { return referenceGeometry; }
			set
			{
				if (referenceGeometry != value)
				{
					ObservableItemsTools.SetNewObservedValue(value, ref referenceGeometry, OnPropertyChangedHandler);
					Changed("ReferenceGeometry");
				}
			}
		}

		/// <summary>
		/// The view of the span: XZ (elevation, heights are local z) or XY (plan, local y).
		/// </summary>
		public Projection2D Projection
		{
			get { return projection; }
			set
			{
				if (projection != value)
				{
					projection = value;
					Changed("Projection");
				}
			}
		}

		/// <summary>
		/// The tendon over the span; null when the span has no stretch.
		/// </summary>
		public IPolyLine2D Curve
		{
			get { return BottomLine == null ? null : GetCurve(); }
		}

		public bool IsValid
		{
			get { return GetIsValid(); }
		}

		/// <summary>
		/// The stretch of the span in its view: from the start to the end of the span (x along the
		/// reference curve) at the level of the bottom surface of the section.
		/// </summary>
		internal IPolyLine2D BottomLine
		{
			get { return bottomLine; }
			set
			{
				bottomLine = value;
				Release();
			}
		}

		/// <summary>
		/// The curve the shape built, kept until a change.
		/// </summary>
		protected IPolyLine2D SpanCurve
		{
			get { return spanCurve; }
			set { spanCurve = value; }
		}

		public override void OnLoad()
		{
			base.OnLoad();
			ObservableItemsTools.AttachObservedValue(startPoint, OnPropertyChangedHandler);
			ObservableItemsTools.AttachObservedValue(endPoint, OnPropertyChangedHandler);
			ObservableItemsTools.AttachObservedValue(referenceGeometry, OnPropertyChangedHandler);
			Release();
		}

		/// <summary>
		/// A span of the same shape on the same reference geometry and view; the points found in
		/// the map are replaced by their copies, the others are shared.
		/// </summary>
		public virtual TendonSourceGeometrySpan CreateCopy(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
		{
			var copy = (TendonSourceGeometrySpan)Clone();
			copy.CurveChanged = null;
			copy.startPoint = null;
			copy.endPoint = null;
			copy.referenceGeometry = null;
			copy.Release();
			copy.ReferenceGeometry = ReferenceGeometry;
			copy.Projection = Projection;
			copy.BottomLine = BottomLine;
			copy.StartPoint = StartPoint;
			copy.EndPoint = EndPoint;
			copy.ChangeSpanPoints(point2point);
			return copy;
		}

		/// <summary>
		/// Puts the copies of the map in place of the span's points.
		/// </summary>
		protected virtual void ChangeSpanPoints(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
		{
			ITendonSourceGeometrySpanPointBase copy;
			if (startPoint != null && point2point.TryGetValue(startPoint, out copy))
			{
				StartPoint = copy;
			}

			if (endPoint != null && point2point.TryGetValue(endPoint, out copy))
			{
				EndPoint = copy;
			}
		}

		/// <summary>
		/// A span is valid with both end points and a stretch of some length.
		/// </summary>
		protected virtual bool GetIsValid()
		{
			return startPoint != null && endPoint != null && bottomLine != null && bottomLine.Segments.Count > 0
				&& bottomLine.Segments[bottomLine.Segments.Count - 1].EndPoint.X - bottomLine.StartPoint.X > 1e-6;
		}

		protected abstract SourceGeometrySpanType GetSpanType();

		protected abstract IPolyLine2D GetCurve();

		protected abstract IList<ITendonSourceGeometrySpanPointBase> GetPoints();

		protected abstract IList<Point> GetRealPoints();

		protected abstract bool GetSplitedSpan(out ITendonSourceGeometrySpan spanL, out ITendonSourceGeometrySpan spanR);

		protected abstract bool GetMergedSpan(ITendonSourceGeometrySpan spanWith, out ITendonSourceGeometrySpan mergedSpan);

		protected abstract bool GetChangedSpan(SourceGeometrySpanType newType, out ITendonSourceGeometrySpan newSpan);

		/// <summary>
		/// The point of the span at x whose height is the point's vertical distance below the top
		/// surface of the member's cross-section there (see TendonGeometryOperation.GetTopSurface).
		/// </summary>
		protected void SetPointVerticalValue(ITendonSourceGeometrySpanPointBase point, double x, ref Point pt)
		{
			pt.X = x;
			pt.Y = TendonGeometryOperation.GetTopSurface(ReferenceGeometry, Projection, x) - (point == null ? 0 : point.VerticalDistanceValue);
		}

		/// <summary>
		/// Tells the listeners that the shape has built its curve anew.
		/// </summary>
		protected void InvokeCurveChanged(IPolyLine2D curve)
		{
			CurveChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// A change of a point or of the reference geometry drops what the span built.
		/// </summary>
		protected void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
		{
			Changed(e.PropertyName);
		}

		private void Changed(string property)
		{
			Release();
			Modify();
			OnPropertyChanged(property);
		}

		private void Release()
		{
			realPoints = null;
			spanCurve = null;
		}
	}
}
