using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Type 1 span: the tendon runs straight from the start point to the end point.
	/// </summary>
	[BriviDexIgnoreClass]
	class TendonSourceGeometrySpanType1 : TendonSourceGeometrySpan, ITendonSourceGeometrySpanType1
	{
		protected override SourceGeometrySpanType GetSpanType()
		{
			return SourceGeometrySpanType.Type1;
		}

		protected override IPolyLine2D GetCurve()
		{
			if (SpanCurve != null)
			{
				return SpanCurve;
			}

			IList<Point> points = GetRealPoints();
			SpanCurve = new PolyLine2D();
			SpanCurve.StartPoint = points[0];
			SpanCurve.Segments.Add(new LineSegment2D(points[1]));
			InvokeCurveChanged(SpanCurve);
			return SpanCurve;
		}

		protected override IList<ITendonSourceGeometrySpanPointBase> GetPoints()
		{
			return new List<ITendonSourceGeometrySpanPointBase> { StartPoint, EndPoint };
		}

		protected override IList<Point> GetRealPoints()
		{
			if (realPoints != null)
			{
				return realPoints;
			}

			Point start = new Point();
			Point end = new Point();
			SetPointVerticalValue(StartPoint, BottomLine.StartPoint.X, ref start);
			SetPointVerticalValue(EndPoint, BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X, ref end);
			realPoints = new List<Point> { start, end };
			return realPoints;
		}

		/// <summary>
		/// A straight span has no inner point to split at.
		/// </summary>
		protected override bool GetSplitedSpan(out ITendonSourceGeometrySpan spanL, out ITendonSourceGeometrySpan spanR)
		{
			spanL = null;
			spanR = null;
			return false;
		}

		/// <summary>
		/// Two straight spans make one straight span from this start to the other's end.
		/// </summary>
		protected override bool GetMergedSpan(ITendonSourceGeometrySpan spanWith, out ITendonSourceGeometrySpan mergedSpan)
		{
			mergedSpan = null;
			if (spanWith is TendonSourceGeometrySpanType1)
			{
				mergedSpan = new TendonSourceGeometrySpanType1();
				mergedSpan.ReferenceGeometry = ReferenceGeometry;
				mergedSpan.StartPoint = StartPoint;
				mergedSpan.EndPoint = spanWith.EndPoint;
				mergedSpan.Projection = Projection;
			}

			return mergedSpan != null;
		}

		/// <summary>
		/// No other shape is made out of a straight span.
		/// </summary>
		protected override bool GetChangedSpan(SourceGeometrySpanType newType, out ITendonSourceGeometrySpan newSpan)
		{
			newSpan = null;
			return false;
		}
	}
}
