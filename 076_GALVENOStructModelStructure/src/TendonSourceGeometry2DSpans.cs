using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon source geometry given by spans in plan (XY) and in elevation (XZ). The spans of a
	/// view lie end to end along the reference curve: span i over the i-th stretch of it, a
	/// stretch being a member of a reference geometry by members or else a segment of the
	/// reference curve. The curve of a view is the spans' curves joined.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonSourceGeometry2DSpans : TendonSourceGeometryBase, ITendonSourceGeometry2DSpans
	{
		private ObservableCollection<ITendonSourceGeometrySpan> spansXY;
		private ObservableCollection<ITendonSourceGeometrySpan> spansXZ;

		[NonSerialized]
		private IPolyLine3D sourceCurve;

		public TendonSourceGeometry2DSpans()
		{
			spansXY = new ObservableCollection<ITendonSourceGeometrySpan>();
			spansXZ = new ObservableCollection<ITendonSourceGeometrySpan>();
			Initializing();
		}

		public IList<ITendonSourceGeometrySpan> SpansXY => spansXY;

		public IList<ITendonSourceGeometrySpan> SpansXZ => spansXZ;

		public IPolyLine3D SourceCurve
		{
			get
			{
				if (sourceCurve == null && IsValid)
				{
					sourceCurve = TendonGeometryOperation.Merge2DProjection(CurveXY, CurveXZ, TendonGeometryOperation.DefaultAngleStep);
				}

				return sourceCurve;
			}
		}

		public IPolyLine2D CurveXY => JoinSpans(spansXY, Projection2D.XY);

		public IPolyLine2D CurveXZ => JoinSpans(spansXZ, Projection2D.XZ);

		/// <summary>
		/// Both views have spans and every span is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				PlaceSpans(spansXY, Projection2D.XY);
				PlaceSpans(spansXZ, Projection2D.XZ);
				return spansXY.Count > 0 && spansXZ.Count > 0 && spansXY.All(s => s.IsValid) && spansXZ.All(s => s.IsValid);
			}
		}

		/// <summary>
		/// Copies the spans to the target; points shared by neighbouring spans stay shared in the
		/// copy. The copies lie on the given reference geometry.
		/// </summary>
		public void CopyTo(ITendonSourceGeometry to, ITendonReferenceGeometry referenceGeometry)
		{
			if (!(to is TendonSourceGeometry2DSpans target))
			{
				return;
			}

			var point2point = new Dictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase>();
			CopySpans(spansXY, target.spansXY, point2point, referenceGeometry);
			CopySpans(spansXZ, target.spansXZ, point2point, referenceGeometry);
		}

		public IPoint3D GetPointOnPosition(double position)
		{
			return IsValid ? GetPointOnPositionBase(position, CurveXY, CurveXZ) : null;
		}

		public override void OnLoad()
		{
			base.OnLoad();
			Initializing();
		}

		private static void CopySpans(IList<ITendonSourceGeometrySpan> from, IList<ITendonSourceGeometrySpan> to, IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point, ITendonReferenceGeometry referenceGeometry)
		{
			to.Clear();
			foreach (TendonSourceGeometrySpan span in from.OfType<TendonSourceGeometrySpan>())
			{
				foreach (ITendonSourceGeometrySpanPointBase point in new[] { span.StartPoint, span.EndPoint })
				{
					if (point is ICloneable cloneable && !point2point.ContainsKey(point))
					{
						point2point.Add(point, (ITendonSourceGeometrySpanPointBase)cloneable.Clone());
					}
				}

				TendonSourceGeometrySpan copy = span.CreateCopy(point2point);
				copy.ReferenceGeometry = referenceGeometry;
				to.Add(copy);
			}
		}

		private void Initializing()
		{
			sourceCurve = null;
			foreach (var spans in new[] { spansXY, spansXZ })
			{
				spans.CollectionChanged -= OnSpansChanged;
				spans.CollectionChanged += OnSpansChanged;
				foreach (ITendonSourceGeometrySpan span in spans)
				{
					ObservableItemsTools.AttachObservedValue(span, OnSpanPropertyChanged);
				}
			}
		}

		private void OnSpansChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
			{
				foreach (object span in e.OldItems)
				{
					if (span is INotifyPropertyChanged observed)
					{
						observed.PropertyChanged -= OnSpanPropertyChanged;
					}
				}
			}

			if (e.NewItems != null)
			{
				foreach (object span in e.NewItems)
				{
					ObservableItemsTools.AttachObservedValue(span, OnSpanPropertyChanged);
				}
			}

			sourceCurve = null;
			Modify();
			NotifyPropertyChanged(sender == spansXY ? "SpansXY" : "SpansXZ");
		}

		private void OnSpanPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			sourceCurve = null;
			Modify();
			NotifyPropertyChanged(e.PropertyName);
		}

		/// <summary>
		/// The curves of the spans, one after another; null when a span has no curve.
		/// </summary>
		private IPolyLine2D JoinSpans(IList<ITendonSourceGeometrySpan> spans, Projection2D projection)
		{
			PlaceSpans(spans, projection);
			if (spans.Count == 0)
			{
				return null;
			}

			var curve = new PolyLine2D();
			bool first = true;
			foreach (ITendonSourceGeometrySpan span in spans)
			{
				IPolyLine2D spanCurve = span.Curve;
				if (spanCurve == null)
				{
					return null;
				}

				if (first)
				{
					curve.StartPoint = spanCurve.StartPoint;
					first = false;
				}

				foreach (ISegment2D segment in spanCurve.Segments)
				{
					curve.Segments.Add(segment);
				}
			}

			return curve;
		}

		/// <summary>
		/// Gives each span its stretch of the reference curve (BottomLine), in the span's view.
		/// Spans beyond the last stretch get none.
		/// </summary>
		private static void PlaceSpans(IList<ITendonSourceGeometrySpan> spans, Projection2D projection)
		{
			ITendonReferenceGeometry reference = spans.Select(s => s.ReferenceGeometry).FirstOrDefault(r => r != null);
			IList<double> bounds = StretchBounds(reference);
			for (int i = 0; i < spans.Count; i++)
			{
				if (!(spans[i] is TendonSourceGeometrySpan span))
				{
					continue;
				}

				span.Projection = projection;
				if (i + 1 >= bounds.Count)
				{
					if (span.BottomLine != null)
					{
						span.BottomLine = null;
					}

					continue;
				}

				double x0 = bounds[i], x1 = bounds[i + 1];
				IPolyLine2D old = span.BottomLine;
				if (old != null && old.Segments.Count == 1 && old.StartPoint.X == x0 && old.Segments[0].EndPoint.X == x1)
				{
					continue;
				}

				var line = new PolyLine2D(new Point(x0, TendonGeometryOperation.GetBottomSurface(reference, projection, x0)));
				line.Segments.Add(new LineSegment2D(new Point(x1, TendonGeometryOperation.GetBottomSurface(reference, projection, x1))));
				span.BottomLine = line;
			}
		}

		/// <summary>
		/// The lengths along the reference curve where the stretches begin and end: 0, the end of
		/// each member (reference by members) or of each segment (other references).
		/// </summary>
		private static IList<double> StretchBounds(ITendonReferenceGeometry reference)
		{
			var bounds = new List<double>();
			if (reference == null || reference.ReferenceCurve == null)
			{
				return bounds;
			}

			double s = 0;
			bounds.Add(s);
			if (reference is ITendonReferenceGeometryMember1D byMembers)
			{
				foreach (IMember1D member in byMembers.SortedMembers)
				{
					if (member.Geometry != null)
					{
						s += GeomOperation.GetLength(member.Geometry);
						bounds.Add(s);
					}
				}
			}
			else
			{
				foreach (ISegment3D segment in reference.ReferenceCurve.Segments)
				{
					s += GeomOperation.GetLength(segment);
					bounds.Add(s);
				}
			}

			return bounds;
		}
	}
}
