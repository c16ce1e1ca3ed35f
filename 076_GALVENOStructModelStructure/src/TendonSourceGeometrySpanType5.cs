/*
 * Builds the curve of a three-point tendon span: from the start point to the middle point, then an
 * optional horizontal run, then on to the end point. Each side is two parabolic arcs, optionally
 * joined by a straight piece, or a single line when no arc fits. GetRealPoints places the three
 * points along the bottom line and caches them in realPoints. CreateCurve reads those coordinates,
 * caches the PolyLine2D it builds in SpanCurve and raises InvokeCurveChanged, while GetIsValid
 * builds the curve through GetCurve and checks it for smoothness and level ends. The remaining
 * overrides copy, remap, split and merge spans, keeping MidPoint in step with the start and end
 * points held by the base class.
 */
using GALVENO.Geometry2D;
using Perst;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.StructModel.Structure
{
    [SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
    class TendonSourceGeometrySpanType5 : TendonSourceGeometrySpan, ITendonSourceGeometrySpanType5
	{
		private ITendonSourceGeometrySpanPointBase midPoint;
		public ITendonSourceGeometrySpanPointBase MidPoint
		{
			get { return this.midPoint; }
			// Writes go through SetNewObservedValue with OnPropertyChangedHandler, the same
			// handler OnLoad passes to AttachObservedValue, so a middle point set here and one
			// loaded from storage are observed alike.
			set { GALVENO.Common.ObservableItemsTools.SetNewObservedValue(value, ref this.midPoint, OnPropertyChangedHandler);}
		}

		public override void OnLoad()
		{
			base.OnLoad();
			// Loading fills midPoint without passing through the MidPoint setter, so the handler
			// is attached here after base.OnLoad.
			GALVENO.Common.ObservableItemsTools.AttachObservedValue(this.midPoint, OnPropertyChangedHandler);
		}

		/// <summary>
		/// The copy's middle point is swapped for its entry in point2point, the same map used for
		/// the start and end points; when the middle point has no entry, the copy's MidPoint is not
		/// touched here.
		/// </summary>
		public override TendonSourceGeometrySpan CreateCopy(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
		{
			ITendonSourceGeometrySpanType5 copy = base.CreateCopy(point2point) as ITendonSourceGeometrySpanType5;
			ITendonSourceGeometrySpanPointBase copyPoint;
			if (point2point.TryGetValue(midPoint, out copyPoint))
			{
				copy.MidPoint = copyPoint;
			}
			return copy as TendonSourceGeometrySpan;
		}

		protected override SourceGeometrySpanType GetSpanType()
		{
			return SourceGeometrySpanType.Type5;
		}

		protected override IPolyLine2D GetCurve()
		{
			return this.CreateCurve();
		}

		/// <summary>
		/// Returns three entries in the order start, middle, end, matching the order of the
		/// coordinate list built by GetRealPoints.
		/// </summary>
		protected override IList<ITendonSourceGeometrySpanPointBase> GetPoints()
		{
			List<ITendonSourceGeometrySpanPointBase> result = new List<ITendonSourceGeometrySpanPointBase>();
			result.Add(this.StartPoint);
			result.Add(this.MidPoint);
			result.Add(this.EndPoint);
			return result;
		}

		/// <summary>
		/// The base call handles the start and end points; the middle point is replaced only when
		/// point2point has an entry for it, and the replacement goes through the MidPoint setter.
		/// </summary>
		protected override void ChangeSpanPoints(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
		{
			base.ChangeSpanPoints(point2point);
			ITendonSourceGeometrySpanPointBase copyPoint;
			if (point2point.TryGetValue(this.midPoint, out copyPoint))
			{
				this.MidPoint = copyPoint;
			}
		}

		protected override IList<Point> GetRealPoints()
		{
			// The coordinates are computed once; a non-null realPoints is returned as is until
			// that field is set back to null.
			if (realPoints != null)
			{
				return realPoints;
			}

			realPoints = new List<Point>();
			Point startPoint = new Point();
			Point midPoint = new Point();
			Point endPoint = new Point();

			// The start sits at the bottom line's first X and the end at the last segment's end X;
			// SetPointVerticalValue is given each span point with that X to fill the ref Point.
			SetPointVerticalValue(this.StartPoint, this.BottomLine.StartPoint.X, ref startPoint);
			SetPointVerticalValue(this.EndPoint, this.BottomLine.Segments[this.BottomLine.Segments.Count - 1].EndPoint.X, ref endPoint);
			double BottomLineLenght = this.BottomLine.Segments[this.BottomLine.Segments.Count - 1].EndPoint.X - this.BottomLine.StartPoint.X;
			// Fraction of the bottom line length; 0.5 puts the middle halfway when MidPoint is not
			// a horizontal-length point, and that branch does no clamping.
			double horizontalDistanceValue = 0.5;
			if (this.MidPoint is ITendonSourceGeometrySpanPointHorizontalLength)
			{
				horizontalDistanceValue = (this.MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).HorizontalDistanceValue;
				// An absolute distance (Relative false) becomes a fraction of the length, e.g. 5
				// on a length of 20 gives 0.25; when the length is not above 1e-05 the raw value
				// is used as the fraction.
				horizontalDistanceValue = !(this.MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Relative ? (BottomLineLenght.IsGreater(0d, 1e-05) ? horizontalDistanceValue / BottomLineLenght : horizontalDistanceValue) : horizontalDistanceValue;
				// With the bottom line from X 0 to 20 and fraction 0.25, Start gives 5, Middle
				// gives 10 + 5 = 15, and End gives 20 + 5 = 25, which the clamp below pulls back
				// to 20; a negative fraction measures back from the chosen reference.
				switch ((this.MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).HorizontalDistance)
				{
					case HorizontalDistanceFrom.Start:
						midPoint.X = this.BottomLine.StartPoint.X + (BottomLineLenght * horizontalDistanceValue);
						break;
					case HorizontalDistanceFrom.Middle:
						midPoint.X = this.BottomLine.StartPoint.X + (BottomLineLenght / 2) + (horizontalDistanceValue * BottomLineLenght);
						break;
					case HorizontalDistanceFrom.End:
						midPoint.X = this.BottomLine.Segments[this.BottomLine.Segments.Count - 1].EndPoint.X + (BottomLineLenght * horizontalDistanceValue);
						break;
				}
				// Keeps the middle X between the start and end X, so a distance reaching past
				// either end puts the middle on that end.
				if (midPoint.X.IsLesser(startPoint.X))
				{
					midPoint.X = startPoint.X;
				}
				else if (midPoint.X.IsGreater(endPoint.X))
				{
					midPoint.X = endPoint.X;
				}
			}
			else
			{
				midPoint.X = this.BottomLine.StartPoint.X + (BottomLineLenght * horizontalDistanceValue);
			}
			// Called only after midPoint.X is final, because that X is passed in.
			SetPointVerticalValue(this.MidPoint, midPoint.X, ref midPoint);
			realPoints.Add(startPoint);
			realPoints.Add(midPoint);
			realPoints.Add(endPoint);


			return realPoints;
		}

		/// <summary>
		/// Valid only when the base check passes and the built curve exists, has nonzero length,
		/// has at least two segments, starts and ends with a horizontal tangent, and has no kink at
		/// any joint between consecutive segments.
		/// </summary>
		protected override bool GetIsValid()
		{
			if (!base.GetIsValid())
			{
				return false;
			}

			IPolyLine2D curve = this.GetCurve();
			if (curve == null)
			{
				return false;
			}

			if (curve.Length.IsZero())
			{
				return false;
			}

			int segmentCount = curve.Segments.Count;
			// Fewer than two segments fails here, before the checks below read Segments[1] and
			// Segments[segmentCount - 2].
			if (segmentCount < 2)
			{
				return false;
			}

			// A segment is built from its end point only, so its start is passed by ref to
			// GetTangentOnSegment; parameter 0 is used for the tangent at a segment's start and 1
			// for the tangent at its end.
			Point previousEndPoint = (Point)curve.StartPoint;
			Vector tangentL1 = curve.Segments[0].GetTangentOnSegment(ref previousEndPoint, 0d);
			Vector tangentXAxis = new Vector(1d, 0d);
			double angleBetweenTangentLAndXAxis = Vector.AngleBetween(tangentL1, tangentXAxis);
			// The tangent at the start must be horizontal. Vector.AngleBetween returns degrees, so
			// anything below 4e-6 degrees either way is accepted.
			if (!angleBetweenTangentLAndXAxis.IsZero(1e-06) && !(Math.Abs(angleBetweenTangentLAndXAxis) * 1000000).IsLesser(4))
			{
				return false;
			}

			// Compares the end tangent of the first segment with the start tangent of the second.
			previousEndPoint = (Point)curve.StartPoint;
			tangentL1 = curve.Segments[0].GetTangentOnSegment(ref previousEndPoint, 1d);
			previousEndPoint = (Point)curve.Segments[0].EndPoint;
			Vector tangentL2 = curve.Segments[1].GetTangentOnSegment(ref previousEndPoint, 0d);
			angleBetweenTangentLAndXAxis = Vector.AngleBetween(tangentL1, tangentL2);
			if (!angleBetweenTangentLAndXAxis.IsZero(1e-06) && !(Math.Abs(angleBetweenTangentLAndXAxis) * 1000000).IsLesser(4))
			{
				return false;
			}

			// Checks each joint between segment i - 1 and segment i; the i = 1 pass covers the
			// same joint as the check above, with the start of segment 0 taken from this.Curve.
			for (int i = 1; i < segmentCount; i++)
			{
				if (i > 1)
				{
					previousEndPoint = (Point)curve.Segments[i - 2].EndPoint;
				}
				else
				{
					previousEndPoint = (Point)this.Curve.StartPoint;
				}

				tangentL1 = curve.Segments[i - 1].GetTangentOnSegment(ref previousEndPoint, 1d);
				previousEndPoint = (Point)curve.Segments[i - 1].EndPoint;
				tangentL2 = curve.Segments[i].GetTangentOnSegment(ref previousEndPoint, 0d);
				angleBetweenTangentLAndXAxis = Vector.AngleBetween(tangentL1, tangentL2);
				if (!angleBetweenTangentLAndXAxis.IsZero(1e-06) && !(Math.Abs(angleBetweenTangentLAndXAxis) * 1000000).IsLesser(4))
				{
					return false;
				}
			}

			// The last segment starts where the one before it ends; its end tangent must be
			// horizontal, like the start tangent.
			previousEndPoint = (Point)curve.Segments[segmentCount - 2].EndPoint;
			tangentL1 = curve.Segments[segmentCount - 1].GetTangentOnSegment(ref previousEndPoint, 1d);
			tangentXAxis = new Vector(1d, 0d);
			angleBetweenTangentLAndXAxis = Vector.AngleBetween(tangentL1, tangentXAxis);
			if (!angleBetweenTangentLAndXAxis.IsZero(1e-06) && !(Math.Abs(angleBetweenTangentLAndXAxis) * 1000000).IsLesser(4))
			{
				return false;
			}

			return true;
		}

		protected override bool GetSplitedSpan(out ITendonSourceGeometrySpan spanL, out ITendonSourceGeometrySpan spanR)
		{
			// The left span keeps this start point and the same MidPoint object, and the right
			// span keeps this end point and gets a clone of MidPoint, so the two middles are
			// separate objects. The split is always reported as done.
			spanL = new TendonSourceGeometrySpanType5();
			spanR = new TendonSourceGeometrySpanType5();
			spanL.ReferenceGeometry = this.ReferenceGeometry;
			spanR.ReferenceGeometry = this.ReferenceGeometry;
			spanL.StartPoint = this.StartPoint;
			spanR.EndPoint = this.EndPoint;
			spanL.Projection = this.Projection;
			spanR.Projection = this.Projection;
			// The new joint is a copy of the end point, so the two spans do not share one point
			// object. A radius point is given a minimum radius of 2.
			TendonSourceGeometrySpanPointBase splitPoint = ((Persistent)(this.EndPoint as TendonSourceGeometrySpanPointBase)).Clone() as TendonSourceGeometrySpanPointBase;
			spanL.EndPoint = splitPoint;
			spanR.StartPoint = splitPoint;
			TendonSourceGeometrySpanPointRadius radiusPoint = splitPoint as TendonSourceGeometrySpanPointRadius;
			if (radiusPoint != null)
			{
				radiusPoint.MinRadius = 2d;
			}
			(spanL as TendonSourceGeometrySpanType5).MidPoint = this.MidPoint;
			(spanR as TendonSourceGeometrySpanType5).MidPoint = ((Persistent)(this.MidPoint as TendonSourceGeometrySpanPointBase)).Clone() as TendonSourceGeometrySpanPointBase;
			return true;
		}

		protected override bool GetMergedSpan(ITendonSourceGeometrySpan spanWith, out ITendonSourceGeometrySpan mergedSpan)
		{
			mergedSpan = null;
			// A merge with Type1 returns a new Type5 span from this start and middle point to the other span's end.
			if (spanWith is TendonSourceGeometrySpanType1)
			{
				// The merged span receives this span's point objects, not copies; the Type4 and
				// Type5 cases below do the same.
				mergedSpan = new TendonSourceGeometrySpanType5();
				mergedSpan.ReferenceGeometry = this.ReferenceGeometry;
				mergedSpan.StartPoint = this.StartPoint;
				(mergedSpan as TendonSourceGeometrySpanType5).MidPoint = this.MidPoint;
				mergedSpan.EndPoint = spanWith.EndPoint;
				mergedSpan.Projection = Projection;
			}
			else if (spanWith is TendonSourceGeometrySpanType2)
			{
			}
			else if (spanWith is TendonSourceGeometrySpanType3)
			{
			}
			else if (spanWith is TendonSourceGeometrySpanType4)
			{
				// A Type4 neighbour yields a Type4 span with this start and middle point and the
				// neighbour's end.
				mergedSpan = new TendonSourceGeometrySpanType4();
				mergedSpan.ReferenceGeometry = this.ReferenceGeometry;
				mergedSpan.StartPoint = this.StartPoint;
				(mergedSpan as TendonSourceGeometrySpanType4).MidPoint = this.MidPoint;
				mergedSpan.EndPoint = spanWith.EndPoint;
				mergedSpan.Projection = Projection;
			}
			else if (spanWith is TendonSourceGeometrySpanType5)
			{
				mergedSpan = new TendonSourceGeometrySpanType5();
				mergedSpan.ReferenceGeometry = this.ReferenceGeometry;
				mergedSpan.StartPoint = this.StartPoint;
				(mergedSpan as TendonSourceGeometrySpanType5).MidPoint = this.MidPoint;
				mergedSpan.EndPoint = spanWith.EndPoint;
				mergedSpan.Projection = Projection;
			}
			else if (spanWith is TendonSourceGeometrySpanType6)
			{
			}
			else if (spanWith is TendonSourceGeometrySpanType7)
			{
				// A Type7 neighbour yields a Type7 span with no middle point, only this start and
				// the neighbour's end.
				mergedSpan = new TendonSourceGeometrySpanType7();
				mergedSpan.ReferenceGeometry = this.ReferenceGeometry;
				mergedSpan.StartPoint = this.StartPoint;
				mergedSpan.EndPoint = spanWith.EndPoint;
				mergedSpan.Projection = Projection;
			}
			// Type2, Type3, Type6 and any other neighbour leave mergedSpan null, so the result is
			// false.
			return mergedSpan != null;
		}

		protected override bool GetChangedSpan(SourceGeometrySpanType newType, out ITendonSourceGeometrySpan newSpan)
		{
			newSpan = null;
			switch (newType)
			{
				case SourceGeometrySpanType.Type1:
					break;
				case SourceGeometrySpanType.Type2:
					break;
				case SourceGeometrySpanType.Type3:
					break;
				case SourceGeometrySpanType.Type4:
					break;
				case SourceGeometrySpanType.Type5:
					break;
				case SourceGeometrySpanType.Type6:
					break;
				case SourceGeometrySpanType.Type7:
					break;
				default:
					break;
			}
			return newSpan != null;
		}

		/// <summary>
		/// Builds the curve in three parts: start to middle, an optional horizontal run from the
		/// middle to point M, and M to end. Each side is two parabolas meeting with a common
		/// tangent, two parabolas joined by a straight piece of given length, or one line when no
		/// valid arc is found.
		/// </summary>
		private IPolyLine2D CreateCurve()
		{
			// A cached curve is returned as is; the curve is rebuilt only while SpanCurve is null.
			if (SpanCurve != null)
			{
				return SpanCurve;
			}

			IList<Point> points = this.GetRealPoints();
			Point startPoint = points[0];
			Point midPoint = points[1];
			Point endPoint = points[2];

			//L1
			double minRadiusL1 = 1d;
			// Without a radius point at the start, the left side uses radius 1 and no straight
			// piece between its arcs.
			double StraightLength2L1 = 0.0;
			if (this.StartPoint is ITendonSourceGeometrySpanPointRadius)
			{
				minRadiusL1 = (this.StartPoint as ITendonSourceGeometrySpanPointRadius).MinRadius;
				StraightLength2L1 = (this.StartPoint as ITendonSourceGeometrySpanPointRadius).StraightLengthRight;
			}

			//L3
			double horizontalDistanceValueL3 = endPoint.X - startPoint.X;
			// StraightLength1L3 ends up as a fraction of the full span width and sets the length
			// of the horizontal run after the middle point.
			double StraightLength1L3 = 0.0;
			double horizontalDistanceValueL1 = 0d;
			if (this.MidPoint is ITendonSourceGeometrySpanPointHorizontalLength)
			{
				StraightLength1L3 = (this.MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Length;
				StraightLength1L3 = !(this.MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Relative ? (horizontalDistanceValueL3.IsGreater(0d, 1e-05) ? StraightLength1L3 / horizontalDistanceValueL3 : StraightLength1L3) : StraightLength1L3;
				if (StraightLength1L3.IsLesser(0d))
				{
					StraightLength1L3 = 0d;
				}
				horizontalDistanceValueL1 = endPoint.X - midPoint.X;
				// A negative run becomes 0, and the run may not pass the end: with span 20, middle
				// at X 15 and absolute length 8 (fraction 0.4), the limit 5 cuts the fraction to
				// 0.25.
				if ((StraightLength1L3 * horizontalDistanceValueL3).IsGreater(horizontalDistanceValueL1))
				{
					StraightLength1L3 = horizontalDistanceValueL1 / horizontalDistanceValueL3;
				}
			}
			//end of L3

			//R1
			double minRadiusR1 = 1d;
			double StraightLength2R1 = 0.0;
			// The end point contributes its left straight length, the side that faces into this
			// span.
			if (this.EndPoint is ITendonSourceGeometrySpanPointRadius)
			{
				minRadiusR1 = (this.EndPoint as ITendonSourceGeometrySpanPointRadius).MinRadius;
				StraightLength2R1 = (this.EndPoint as ITendonSourceGeometrySpanPointRadius).StraightLengthLeft;
			}

			// The left side is worked in offsets from the start: horizontalDistanceValueL1 is the
			// width to the middle and horizontalDistanceValueL2 the drop to it, positive when the
			// middle is lower.
			horizontalDistanceValueL1 = midPoint.X - startPoint.X;
			double horizontalDistanceValueL2 = startPoint.Y - midPoint.Y;
			double sign = Math.Sign(horizontalDistanceValueL2);
			// beta and alfa are slopes at the two vertices; both stay 0, so the formulas below
			// reduce to horizontal tangents at start and middle.
			double beta = 0d;
			double alfa = 0d;

			//L1L2
			if (StraightLength2L1.IsZero(1e-09))
			{
				//Delta = HoriDistance^2 - 4(HoriDistance* (a1+x2*b1)) > 0
				double a2L2, b2L2;
				double delta = 1000000;
				a2L2 = -sign * 1000000;
				if (!minRadiusL1.IsZero(1e-09))
				{
					// The parabola y = a·x² from the start has curvature 2a = 1/R at its vertex,
					// so a = -sign/(2R) gives the minimum radius and bends toward the middle; a
					// zero radius keeps -sign·1e6.
					a2L2 = -sign / (2 * minRadiusL1);
				}

				if (!(4 * (horizontalDistanceValueL2 + beta * horizontalDistanceValueL1 + a2L2 * Math.Pow(horizontalDistanceValueL1, 2))).IsZero(1e-09))
				{
					// With alfa and beta 0 this is delta = a·h2/(h2 + a·h1²), the coefficient of
					// the second parabola, whose vertex is the middle point; 1e6 stays when the
					// denominator is zero.
					delta = ((4 * a2L2) * (horizontalDistanceValueL2 + alfa * horizontalDistanceValueL1) - Math.Pow((beta - alfa), 2)) / (4 * (horizontalDistanceValueL2 + beta * horizontalDistanceValueL1 + a2L2 * Math.Pow(horizontalDistanceValueL1, 2)));
				}
				b2L2 = 0.0;
				if (!(a2L2 - delta).IsZero(1e-09))
				{
					// The joint X, where both parabolas meet with equal slope, reduces to b =
					// -h2/(a·h1). Example: R 10 with the middle 20 right and 4 down gives a =
					// -0.05, b = 4, joint Y -0.8 and delta 0.0125; both slopes are -0.4 there.
					b2L2 = (alfa - beta - (2 * delta * horizontalDistanceValueL1)) / (2 * (a2L2 - delta));
				}
				double pointMidY = a2L2 * Math.Pow(b2L2, 2) + beta * b2L2;

				SpanCurve = new PolyLine2D();
				SpanCurve.StartPoint = startPoint;
				// A level side (sign 0 makes a zero) or a joint outside the open range from 0 to
				// the middle's width means no arc pair fits, so a single line runs to the middle
				// point.
				if (a2L2.IsZero(1e-09) || b2L2.IsLesserOrEqual(0d, 1e-06) || b2L2.IsGreaterOrEqual(horizontalDistanceValueL1, 1e-06))
				{
					//straight - lineL4
					ISegment2D segmentL1L4 = new LineSegment2D(midPoint);
					SpanCurve.Segments.Add(segmentL1L4);
				}
				else
				{
					// Joint in drawing coordinates; the first arc runs from the start to it and
					// the second from the middle point back to it.
					Point pointMid = new Point(startPoint.X + b2L2, startPoint.Y + pointMidY);
					//parabledL1
					ISegment2D segmentL1L2 = ParabolicArcSegment2D.CreateByVertex(startPoint, pointMid, false);
					SpanCurve.Segments.Add(segmentL1L2);
					//parabledL2
					segmentL1L2 = ParabolicArcSegment2D.CreateByVertex(midPoint, pointMid, true);
					SpanCurve.Segments.Add(segmentL1L2);
				}
				//end of L1L2
			}
			else
			{
				// With a straight piece between the arcs, a secant search looks for the first
				// arc's end parameter t. At that t, the straight piece laid along the arc's
				// tangent must land on a parabola with its vertex at the middle whose slope there
				// matches the tangent.
				int signABC = Math.Sign(horizontalDistanceValueL1);
				double maxTan = 0.0000001;
				int iter1 = 1;
				bool success = false;
				bool createArc = false;

				double fAlfa = 0d;
				double fBeta = 0d;
				double tL1 = 0, tL2 = 0;
				double yMidL1 = 0;
				double yMidL2 = 0;

				// The outer loop makes a single pass; it is left on success or when the
				// coefficient is zero.
				while (iter1 < 2)
				{
					double R = minRadiusL1;

					double ACoefL1 = -sign / (2 * R);
					if (ACoefL1.IsZero(1e-09))
					{
						break;
					}

					int iter2 = 1;
					// Starting guesses: t1 is where the first arc's slope equals the side's mean
					// slope -h2/h1, and t3 is where it equals three times that.
					double t0 = -horizontalDistanceValueL2 / horizontalDistanceValueL1;
					double t1 = (t0 - alfa) / (2 * ACoefL1);
					double t2 = 3 * t0;
					double t3 = (t2 - alfa) / (2 * ACoefL1);
					double t = t1;
					// Makes up to 99 passes: the first two evaluate t1 and t3, and later ones take
					// a secant step between the two kept guesses.
					while (iter2 < 100)
					{
						if (iter2 == 1)
						{
							t = t1;
						}
						else if (iter2 == 2)
						{
							t = t3;
						}
						else
						{
							if ((fBeta -fAlfa).IsZero(1e-09))
							{
								success = true;
								break;
							}
							t = t1 - (t3 - t1) / (fBeta - fAlfa) * fAlfa;
						}

						yMidL1 = (ACoefL1 * Math.Pow(t, 2) +  alfa * t);
						double derivation1 = 2 * ACoefL1 * t + alfa;
						// tL1 is the straight piece's far X, its length times the cosine of the
						// tangent angle, in the direction of signABC; length 3 at slope 0.75 adds
						// 3/1.25 = 2.4.
						tL1 = t  + signABC * (StraightLength2L1 / Math.Pow((1 + Math.Pow(derivation1, 2)), 0.5));
						double A2 = yMidL1 - derivation1 * t;
						yMidL2 = derivation1 * tL1 + A2;
						// When the straight piece ends exactly at the middle X, the division below
						// has a zero denominator, so the search stops here and createArc stays
						// false.
						if ((tL1 - horizontalDistanceValueL1).IsZero(1e-09))
						{
							success = true;
							break;
						}
						// The second parabola y = -h2 + A1·(x - h1)² passes through the straight
						// piece's far end; fTAngle is its slope there minus the tangent slope, the
						// residual the search drives to zero.
						double A1L2 = (yMidL2 + horizontalDistanceValueL2 - beta * (tL1 - horizontalDistanceValueL1)) / Math.Pow((tL1 - horizontalDistanceValueL1), 2);
						double B1L2 = beta - (2 * A1L2* horizontalDistanceValueL1);
						double fTAngle = 2 * A1L2 * tL1 + B1L2 - derivation1;
						
						if ((Math.Abs(fTAngle)).IsLesser(maxTan))
						{
							success = true;
							tL2 = t;
							double t1ToTest1 = signABC * tL2;
							double t1ToTest2 = signABC * tL1;
							// An arc is built only when t and tL1 both lie strictly between the
							// start and the middle with t before tL1; otherwise the line fallback
							// is used.
							if (t1ToTest1.IsGreater(0d) && t1ToTest1.IsLesser(signABC * horizontalDistanceValueL1) && t1ToTest2.IsGreater(0d) && t1ToTest2.IsLesser(signABC * horizontalDistanceValueL1) && t1ToTest1.IsLesser(t1ToTest2))
							{
								createArc = true;
							}
							break;
						}
						if (iter2 == 1)
						{
							fAlfa = fTAngle;
						}
						else if (iter2 == 2)
						{
							fBeta = fTAngle;
						}
						else
						{
							double v__1 = Math.Abs(fAlfa);
							double v__2 = Math.Abs(fBeta);
							double v__3 = Math.Abs(fTAngle);

							// A residual worse than both kept ones ends the search; success is set
							// but createArc stays false, which gives the straight fallback.
							if (v__3.IsGreater(v__1) && v__3.IsGreater(v__2))
							{
								success = true;
								break;
							}

							// Otherwise the new guess replaces the worse of the two kept guesses
							// when it beats it, keeping t1/fAlfa ahead of t3/fBeta as the better
							// pair.
							if (v__1.IsLesser(v__2))
							{
								if (v__3.IsLesser(v__1))
								{
									fBeta = fAlfa;
									fAlfa = fTAngle;

									t3 = t1;
									t1 = t;
								}
								else if (v__3.IsLesser(v__2))
								{
									fBeta = fTAngle;

									t3 = t;
								}
							}
							else
							{
								if (v__3.IsLesser(v__2))
								{
									fAlfa = fBeta;
									fBeta = fTAngle;

									t1 = t3;
									t3 = t;
								}
								else if (v__3.IsLesser(v__1))
								{
									fAlfa = fTAngle;

									t1 = t;

								}

							}

						}
						iter2++;
					}
					if (success)
					{
						break;
					}
					iter1++;
				}
				SpanCurve = new PolyLine2D();
				SpanCurve.StartPoint = startPoint;
				// Without a converged, in-range solution, the left side is one straight line to
				// the middle point.
				if (!createArc)
				{
					//straight - lineL4
					ISegment2D segmentL1L4 = new LineSegment2D(midPoint);
					SpanCurve.Segments.Add(segmentL1L4);
					//end of straight - lineL4
				}
				else
				{
					//parabledL1L2
					Point pointMidL1 = new Point(startPoint.X + tL2, startPoint.Y + yMidL1);
					// The first arc runs from the start to the point at t, a straight piece runs
					// to the point at tL1, and an arc with its vertex at the middle point closes
					// back to that point.
					ISegment2D segmentL1L2 = ParabolicArcSegment2D.CreateByVertex(startPoint, pointMidL1, false);
					SpanCurve.Segments.Add(segmentL1L2);
					//lineL2L3
					Point pointL2L3 = new Point(startPoint.X + tL1, startPoint.Y + yMidL2);
					segmentL1L2 = new LineSegment2D(pointL2L3);
					SpanCurve.Segments.Add(segmentL1L2);
					//parabledL2L4
					segmentL1L2 = ParabolicArcSegment2D.CreateByVertex(midPoint, pointL2L3, true);
					SpanCurve.Segments.Add(segmentL1L2);
				}
				//end of L1L2
			}

			//point M
			Point pointM = midPoint;
			// The horizontal run to M is the fraction times the span width, e.g. 0.25 of 20 puts M
			// 5 right of the middle at the middle's height; with no run, M is the middle point
			// itself.
			if (!StraightLength1L3.IsZero())
			{
				pointM.X = midPoint.X + (StraightLength1L3 * Math.Abs(endPoint.X - startPoint.X));
				ISegment2D segmentL2L3 = new LineSegment2D(pointM);
				SpanCurve.Segments.Add(segmentL2L3);
			}
			//end of point M

			//R1R2
			horizontalDistanceValueL1 = endPoint.X - pointM.X;
			// The right side reuses the left-side math mirrored about the end point: widths are
			// measured from the end back to M and heights as end minus M, so the joint lies at
			// end.X - b.
			horizontalDistanceValueL2 = endPoint.Y - pointM.Y;
			sign = Math.Sign(horizontalDistanceValueL2);
			beta = 0d;
			alfa = 0d;
			if (StraightLength2R1.IsZero(1e-09))
			{
				//Delta = HoriDistance^2 - 4(HoriDistance* (a1+x2*b1)) > 0

				double a2R2, b2R2;
				double delta = 1000000;
				a2R2 = -sign * 1000000;

				if (!minRadiusR1.IsZero(1e-09))
				{
					a2R2 = -sign / (2 * minRadiusR1);
				}

				if (!(4 * (horizontalDistanceValueL2 + beta * horizontalDistanceValueL1 + a2R2 * Math.Pow(horizontalDistanceValueL1, 2))).IsZero(1e-09))
				{
					delta = ((4 * a2R2) * (horizontalDistanceValueL2 + alfa * horizontalDistanceValueL1) - Math.Pow((beta - alfa), 2)) / (4 * (horizontalDistanceValueL2 + beta * horizontalDistanceValueL1 + a2R2 * Math.Pow(horizontalDistanceValueL1, 2)));
				}
				b2R2 = 0.0;
				if (!(a2R2 - delta).IsZero(1e-09))
				{
					b2R2 = (alfa - beta - (2 * delta * horizontalDistanceValueL1)) / (2 * (a2R2 - delta));
				}
				double pointMidY = a2R2 * Math.Pow(b2R2, 2) + beta * b2R2;

				if (a2R2.IsZero(1e-09) || b2R2.IsLesserOrEqual(0d, 1e-06) || b2R2.IsGreaterOrEqual(horizontalDistanceValueL1, 1e-06))
				{
					//straight - lineR4
					ISegment2D segmentR4 = new LineSegment2D(endPoint);
					SpanCurve.Segments.Add(segmentR4);
				}
				else
				{
					Point pointMid = new Point(endPoint.X - b2R2, endPoint.Y + pointMidY);

					//parabledR1
					ISegment2D segmentL1L2 = ParabolicArcSegment2D.CreateByVertex(pointM, pointMid, false);
					SpanCurve.Segments.Add(segmentL1L2);
					//parabledL2
					segmentL1L2 = ParabolicArcSegment2D.CreateByVertex(endPoint, pointMid, true);
					SpanCurve.Segments.Add(segmentL1L2);

				}
				//end of R1R2
			}
			else
			{
				//straight - line
				horizontalDistanceValueL1 = - horizontalDistanceValueL1;
				// The width is negated so the search runs leftward from the end point, making
				// signABC -1 when M lies left of the end; the offsets found are added to the end
				// point's X.
				int signABC = Math.Sign(horizontalDistanceValueL1);
				double maxTan = 0.0000001;
				int iter1 = 1;
				bool success = false;

				double fAlfa = 0d;
				double fBeta = 0d;
				double tL1 = 0, tL2 = 0;
				double yMidL1 = 0;
				double yMidL2 = 0;

				bool createArc = false;
				while (iter1 < 2)
				{
					double R = minRadiusR1;

					double ACoefL1 = -sign / (2 * R);
					if (ACoefL1.IsZero(1e-09))
					{
						break;
					}

					int iter2 = 1;
					double t0 = -horizontalDistanceValueL2 / horizontalDistanceValueL1;
					double t1 = (t0 - alfa) / (2 * ACoefL1);
					double t2 = 3 * t0;
					double t3 = (t2 - alfa) / (2 * ACoefL1);
					double t = t1;
					while (iter2 < 100)
					{
						if (iter2 == 1)
						{
							t = t1;
						}
						else if (iter2 == 2)
						{
							t = t3;
						}
						else
						{
							if ((fBeta - fAlfa).IsZero(1e-09))
							{
								success = true;
								break;
							}
							t = t1 - (t3 - t1) / (fBeta - fAlfa) * fAlfa;
						}

						yMidL1 = (ACoefL1 * Math.Pow(t, 2) + alfa * t);
						double derivation1 = 2 * ACoefL1 * t + alfa;
						tL1 = t  + signABC * (StraightLength2R1 / Math.Pow((1 + Math.Pow(derivation1, 2)), 0.5));
						double A2 = yMidL1 - derivation1 * t;
						yMidL2 = derivation1 * tL1 + A2;
						if ((tL1 - horizontalDistanceValueL1).IsZero(1e-09))
						{
							success = true;
							break;
						}
						double A1L2 = (yMidL2 + horizontalDistanceValueL2 - beta * (tL1 - horizontalDistanceValueL1)) / Math.Pow((tL1 - horizontalDistanceValueL1), 2);
						double B1L2 = beta - (2 * A1L2 * horizontalDistanceValueL1);
						double fTAngle = 2 * A1L2 * tL1 + B1L2 - derivation1;

						if ((Math.Abs(fTAngle)).IsLesser(maxTan))
						{
							success = true;
							tL2 = t;
							double t1ToTest1 = signABC * tL2;
							double t1ToTest2 = signABC * tL1;
							if (t1ToTest1.IsGreater(0d) && t1ToTest1.IsLesser(signABC * horizontalDistanceValueL1) && t1ToTest2.IsGreater(0d) && t1ToTest2.IsLesser(signABC * horizontalDistanceValueL1) && t1ToTest1.IsLesser(t1ToTest2))
							{
								createArc = true;
							}
							break;
						}
						if (iter2 == 1)
						{
							fAlfa = fTAngle;
						}
						else if (iter2 == 2)
						{
							fBeta = fTAngle;
						}
						else
						{
							double v__1 = Math.Abs(fAlfa);
							double v__2 = Math.Abs(fBeta);
							double v__3 = Math.Abs(fTAngle);

							if (v__3.IsGreater(v__1) && v__3.IsGreater(v__2))
							{
								success = true;
								break;
							}

							if (v__1.IsLesser(v__2))
							{
								if (v__3.IsLesser(v__1))
								{
									fBeta = fAlfa;
									fAlfa = fTAngle;

									t3 = t1;
									t1 = t;
								}
								else if (v__3.IsLesser(v__2))
								{
									fBeta = fTAngle;

									t3 = t;
								}
							}
							else
							{
								if (v__3.IsLesser(v__2))
								{
									fAlfa = fBeta;
									fBeta = fTAngle;

									t1 = t3;
									t3 = t;
								}
								else if (v__3.IsLesser(v__1))
								{
									fAlfa = fTAngle;

									t1 = t;

								}

							}

						}
						iter2++;
					}
					if (success)
					{
						break;
					}
					iter1++;
				}



				if (!createArc)
				{
					//straight - lineR4
					ISegment2D segmentR4 = new LineSegment2D(endPoint);
					SpanCurve.Segments.Add(segmentR4);
				}
				else
				{
					//parabledR1R2
					Point pointMidR1 = new Point(endPoint.X + tL1, endPoint.Y + yMidL2);
					// Going left to right, the curve first meets the arc from M to the straight
					// piece's far end at tL1, then the straight piece to the joint at tL2, then
					// the arc with its vertex at the end point.
					ISegment2D segmentR1R2 = ParabolicArcSegment2D.CreateByVertex(pointM, pointMidR1, false);
					SpanCurve.Segments.Add(segmentR1R2);
					//lineR2R3
					Point pointR2R3 = new Point(endPoint.X + tL2, endPoint.Y + yMidL1);
					segmentR1R2 = new LineSegment2D(pointR2R3);
					SpanCurve.Segments.Add(segmentR1R2);
					//parabledR2R4
					segmentR1R2 = ParabolicArcSegment2D.CreateByVertex(endPoint, pointR2R3, true);
					SpanCurve.Segments.Add(segmentR1R2);
				}
				//end of R1R2
			}

			// Listeners are told of each newly built curve; a cached curve returns earlier without
			// this call.
			this.InvokeCurveChanged(SpanCurve);
			return this.SpanCurve;
		}

	}
}
