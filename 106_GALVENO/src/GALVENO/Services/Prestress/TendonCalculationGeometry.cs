/*
 * Turns a tendon's two source curves into a chain of LineInfo pieces in global coordinates. The XY
 * and XZ curves give the lateral and vertical offsets as functions of a position x along a
 * reference curve. The constructor picks Generate for Full merging or Generate2 for GeometryOnly.
 * Either one fills the shared list, builds a local coordinate system from the chain's ends and
 * re-expresses each piece's local points in it. InsertInfoAtPosition can later split a piece so
 * that a given cumulative length becomes a piece boundary, and it shifts the stored calculation
 * indexes to match. The remaining properties are result slots that Reset clears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Prestress
{
	/// <summary>
	/// The list of pieces is filled once by the constructor and afterwards changed only in place by
	/// InsertInfoAtPosition. Every piece carries its own length plus the cumulative length and
	/// angle change at its start.
	/// </summary>
	class TendonCalculationGeometry
	{
		/// <summary>
		/// Tolerant equality for doubles, so that x positions closer than the tolerance count as
		/// one when used in hash sets or Distinct.
		/// </summary>
		private class LengthDoubleComparer : IEqualityComparer<double>
		{
			private double tolerance;

			public LengthDoubleComparer(double tolerance)
			{
				this.tolerance = tolerance;
			}

			public bool Equals(double x, double y)
			{
				return x.IsEqual(y, tolerance);
			}

			public int GetHashCode(double x)
			{
				// A constant hash puts every value in the same bucket, so the set decides
				// membership only through Equals. Near-equal doubles could hash differently, so
				// tolerant equality would not work with a real hash.
				return 1;
			}
		}

		/// <summary>
		/// Orders doubles but reports 0 for values within the tolerance, so a SortedSet keeps only
		/// the first of several close values. With tolerance 0.0001, adding 2.0 and then 2.00005
		/// leaves just 2.0.
		/// </summary>
		private class LengthDoubleSortComparer : IComparer<double>
		{
			private double tolerance;

			public LengthDoubleSortComparer(double tolerance)
			{
				this.tolerance = tolerance;
			}

			public int Compare(double x, double y)
			{
				if (x.IsEqual(y, tolerance))
				{
					return 0;
				}
				else if (x.IsLesser(y, tolerance))
				{
					return -1;
				}
				return 1;
			}

		}


		/// <summary>
		/// Local coordinate system built at the end of generation. The BeginPoint, MidPoint and
		/// EndPoint of each piece are expressed in it, while the Global* points and vectors stay
		/// global.
		/// </summary>
		private GALVENO.Geometry3D.IMatrix44 lcs;

		/// <summary>
		/// The same list instance is exposed through ListLineInfo, so callers that change it change
		/// this object's geometry.
		/// </summary>
		private readonly IList<LineInfo> listLineInfo = new List<LineInfo>();

		private bool isValid = false;

		public TendonCalculationGeometry(ITendonCalculationData tendonCalculationData, double deltaAlpha, double maxLength)
		{
			isValid = false;

			// Data that does not implement ITendonGeometryMerging is always generated with the
			// full, discretized geometry.
			var geomType = MergingGeometryType.Full;
			if (tendonCalculationData is ITendonGeometryMerging tendonGeometryMerging)
			{
				geomType = tendonGeometryMerging.MergingGeometryType;
			}

			if (geomType == MergingGeometryType.Full)
			{

				// Generate returns false when the source geometry is invalid, and IsValid then
				// reports false.
				this.isValid = Generate(tendonCalculationData, deltaAlpha, maxLength);
			}
			else if (geomType == MergingGeometryType.GeometryOnly)
			{
				this.isValid = this.Generate2(tendonCalculationData);
			}
			else
			{
				// Any merging type other than Full or GeometryOnly is rejected.
				throw new NotImplementedException("Unexpected merging type");
			}


			// -1 means that no calculation index is stored. InsertInfoAtPosition shifts these
			// indexes only when they differ from -1, so they must be reset after generation.
			InxCalculationFromBeginRelaxationOnly = -1;
			InxCalculationFromBegin = -1;
		}

		public double TotalLength { get; set; }

		public double TotalAngleChange { get; set; }


		public double FrictionRangeBegin { get; set; }

		public double FrictionRangeEnd { get; set; }

		public double AnchorageSetLengthBegin { get; set; }

		public double AnchorageSetLengthEnd { get; set; }


		public double AnchorageSetAngleBegin { get; set; }

		public double AnchorageSetAngleEnd { get; set; }

		public bool AnchorageSetDisappearingBegin { get; set; }

		public bool AnchorageSetDisappearingEnd { get; set; }

		/// <summary>
		/// Index into ListLineInfo. It stays -1 until a caller sets it, and it is shifted by one
		/// whenever a piece is inserted at or before it.
		/// </summary>
		public int InxCalculationFromBeginRelaxationOnly { get; set; }

		/// <summary>
		/// Same convention as InxCalculationFromBeginRelaxationOnly: -1 while unset, shifted on
		/// insertion.
		/// </summary>
		public int InxCalculationFromBegin { get; set; }


		public double TransmissionLengthBegin { get; set; }

		public double TransmissionLengthEnd { get; set; }


		public double BlanketedLengthBegin { get; set; }

		public double BlanketedLengthEnd { get; set; }

		public IList<LineInfo> ListLineInfo
		{
			get
			{
				return this.listLineInfo;
			}
		}

		public IMatrix44 LCS { get { return lcs; } }

		/// <summary>
		/// False when the source geometry was invalid, or when Generate2 found a missing curve. The
		/// list is then left empty.
		/// </summary>
		public bool IsValid { get { return isValid; } }

		/// <summary>
		/// Clears only the per-calculation friction, anchorage-set and transmission results. The
		/// geometry, totals, stored indexes and blanketed lengths stay as they are.
		/// </summary>
		public void Reset()
		{
			FrictionRangeBegin = 0.0;
			FrictionRangeEnd = 0.0;

			AnchorageSetLengthBegin = 0.0;
			AnchorageSetLengthEnd = 0.0;

			AnchorageSetAngleBegin = 0.0;
			AnchorageSetAngleEnd = 0.0;

			// The disappearing flags restart as true, not false, unlike the numeric results.
			AnchorageSetDisappearingBegin = true;
			AnchorageSetDisappearingEnd = true;

			TransmissionLengthBegin = 0.0;
			TransmissionLengthEnd = 0.0;
		}

		/// <summary>
		/// Finds the piece whose cumulative length range holds the given position and, if the
		/// position lies strictly inside it, splits it in two. It returns the index of the piece
		/// that now ends at the position. It returns the index of the first piece that begins after
		/// a position lying before that piece, and -1 when the position lies beyond every piece.
		/// </summary>
		public int InsertInfoAtPosition(double possition)
		{
			int inxPos = -1;

			// The count before the search, compared at the end to detect whether a split added a
			// piece.
			int cpc = ListLineInfo.Count;
			for (int i = 0; i < ListLineInfo.Count; i++)
			{
				var li = ListLineInfo[i];
				// Zero-length pieces, such as the leading marker piece, are skipped so a position
				// never resolves to them.
				if (li.Length.IsZero())
				{
					continue;
				}
				// A position at a piece end needs no split; that piece already ends there.
				if (possition.IsEqual(li.TotalLengthEnd()))
				{
					inxPos = i;
					break;
				}
				if (possition.IsLesser(li.TotalLengthBegin))
				{
					inxPos = i;
					break;
				}

				if (possition.IsGreater(li.TotalLengthBegin) && possition.IsLesser(li.TotalLengthEnd()))
				{
					var relLenRelPoss = possition - li.TotalLengthBegin;
					// Fraction of the piece length at the split. For a piece starting at total
					// length 10 with length 4, position 11 gives relLenRelPoss 1 and relPos 0.25.
					var relPos = relLenRelPoss / li.Length;
					inxPos = i;

					if (relLenRelPoss.IsLesser(li.Length) && relLenRelPoss.IsGreater(0))
					{
						switch (li.Type)
						{
							case SegmentType.Line:
								// The split point lies at relPos, the first half's mid point at
								// relPos/2, and the second half's mid point halfway through the
								// remainder. For relPos 0.25 these are 0.25, 0.125 and 0.625.
								var lineSeg = new LineSegment3D(li.BeginPoint, li.EndPoint);
								IPoint3D newRefPointBegin = null;
								GeomOperation.GetPointOnSegment(lineSeg, relPos, ref newRefPointBegin);
								IPoint3D newRefPoint1 = null;
								GeomOperation.GetPointOnSegment(lineSeg, relPos/2.0, ref newRefPoint1);
								IPoint3D newRefPoint2 = null;
								GeomOperation.GetPointOnSegment(lineSeg, relPos + (1.0 - relPos) / 2.0, ref newRefPoint2);

								// The clone becomes the first part, while the existing object is
								// reduced in place to the second part. References held elsewhere
								// therefore keep pointing at the tail.
								var liNewBegin = li.Clone();
								liNewBegin.EndPoint = newRefPointBegin;
								liNewBegin.MidPoint = newRefPoint1;
								liNewBegin.Length = relLenRelPoss;
								liNewBegin.TotalLengthBegin = li.TotalLengthBegin;

								li.BeginPoint = newRefPointBegin;
								li.MidPoint = newRefPoint2;
								li.Length -= relLenRelPoss;
								li.TotalLengthBegin += relLenRelPoss;

								// The global points are split with the same relative parameter,
								// applied to the piece's global geometry.
								var lineSegGlobal = new LineSegment3D(li.GlobalBeginPoint, li.GlobalEndPoint);
								IPoint3D globalNewRefPointBegin = null;
								GeomOperation.GetPointOnSegment(lineSegGlobal, relPos, ref globalNewRefPointBegin);
								IPoint3D globalNewRefPoint1 = null;
								GeomOperation.GetPointOnSegment(lineSegGlobal, relPos / 2.0, ref globalNewRefPoint1);
								IPoint3D globalNewRefPoint2 = null;
								GeomOperation.GetPointOnSegment(lineSegGlobal, relPos + (1.0 - relPos) / 2.0, ref globalNewRefPoint2);

								liNewBegin.GlobalEndPoint = globalNewRefPointBegin;
								liNewBegin.GlobalMidPoint = globalNewRefPoint1;

								li.GlobalBeginPoint = globalNewRefPointBegin;
								li.GlobalMidPoint = globalNewRefPoint2;

								// The tangent at the split is a linear blend of the begin and end
								// vectors at relPos; it is not recomputed from the curve.
								var vec = li.GlobalEndVector - li.GlobalBeginVector;
								vec *= relPos;
								var interpolatedNewEnd = li.GlobalBeginVector + vec;

								liNewBegin.GlobalEndVector = interpolatedNewEnd;

								li.GlobalBeginVector = interpolatedNewEnd;

								// Short-term losses for the new first part are interpolated at
								// relPos between the previous piece and this piece. For the first
								// piece no interpolation happens, and the clone keeps whatever
								// Clone gave it.
								if (i > 0)
								{
									ShortTermLossesOperation.Copy(ShortTermLossesOperation.Interpolation(listLineInfo[i - 1].ShortTermLosses, li.ShortTermLosses, relPos), liNewBegin.ShortTermLosses);
								}

								// Inserting at i moves the tail to i + 1, so the returned index i
								// names the part that ends at the position.
								listLineInfo.Insert(i, liNewBegin);
								break;
							case SegmentType.Circle:
								var arcSeg = new ArcSegment3D(li.BeginPoint, li.MidPoint, li.EndPoint);

								// The angle of the first part is its length times the curvature. A
								// 1.0 length at curvature 0.05, i.e. radius 20, gives 0.05 rad.
								var angleNewBegin = (relLenRelPoss) / (1.0 / li.Curvature);

								IPoint3D newRefPointBeginArc = null;
								GeomOperation.GetPointOnSegment(arcSeg, relPos, ref newRefPointBeginArc);
								IPoint3D newRefPoint1Arc = null;
								GeomOperation.GetPointOnSegment(arcSeg, relPos / 2.0, ref newRefPoint1Arc);
								IPoint3D newRefPoint2Arc = null;
								GeomOperation.GetPointOnSegment(arcSeg, relPos + (1.0 - relPos) / 2.0, ref newRefPoint2Arc);

								var liNewBeginArc = li.Clone();

								liNewBeginArc.EndPoint = newRefPointBeginArc;
								liNewBeginArc.MidPoint = newRefPoint1Arc;
								liNewBeginArc.Length = relLenRelPoss;
								liNewBeginArc.TotalLengthBegin = li.TotalLengthBegin;
								// The first part keeps the original cumulative angle start. The
								// tail's start advances by the split-off angle, and its own angle
								// shrinks by the same amount.
								liNewBeginArc.AngleChange = angleNewBegin;
								liNewBeginArc.TotalAngleChangeBegin = li.TotalAngleChangeBegin;

								li.BeginPoint = newRefPointBeginArc;
								li.MidPoint = newRefPoint2Arc;
								li.Length -= relLenRelPoss;
								li.TotalLengthBegin += relLenRelPoss;
								li.AngleChange -= angleNewBegin;
								li.TotalAngleChangeBegin += angleNewBegin;

								var arcSegGlobal = new ArcSegment3D(li.GlobalBeginPoint, li.GlobalMidPoint, li.GlobalEndPoint);

								IPoint3D globalNewRefPointBeginArc = null;
								GeomOperation.GetPointOnSegment(arcSegGlobal, relPos, ref globalNewRefPointBeginArc);
								IPoint3D globalNewRefPoint1Arc = null;
								GeomOperation.GetPointOnSegment(arcSegGlobal, relPos / 2.0, ref globalNewRefPoint1Arc);
								IPoint3D globalNewRefPoint2Arc = null;
								GeomOperation.GetPointOnSegment(arcSegGlobal, relPos + (1.0 - relPos) / 2.0, ref globalNewRefPoint2Arc);

								liNewBeginArc.GlobalEndPoint = globalNewRefPointBeginArc;
								liNewBeginArc.GlobalMidPoint = globalNewRefPoint1Arc;

								li.GlobalBeginPoint = globalNewRefPointBeginArc;
								li.GlobalMidPoint = globalNewRefPoint2Arc;

								var vecArc = li.GlobalEndVector - li.GlobalBeginVector;
								vecArc *= relPos;
								var interpolatedNewEndArc = li.GlobalBeginVector + vecArc;

								liNewBeginArc.GlobalEndVector = interpolatedNewEndArc;

								li.GlobalBeginVector = interpolatedNewEndArc;

								if (i > 0)
								{
									ShortTermLossesOperation.Copy(ShortTermLossesOperation.Interpolation(listLineInfo[i - 1].ShortTermLosses, li.ShortTermLosses, relPos), liNewBeginArc.ShortTermLosses);
								}

								listLineInfo.Insert(i, liNewBeginArc);
								break;
							// Handled like the circle case but on a parabola, still using the
							// piece's single stored curvature for the angle split.
							case SegmentType.Parabola:
								var arcSegParab = new ParabolaSegment3D(li.BeginPoint, li.MidPoint, li.EndPoint);

								var angleNewBeginParab = (relLenRelPoss) / (1.0 / li.Curvature);

								IPoint3D newRefPointBeginArcParab = null;
								GeomOperation.GetPointOnSegment(arcSegParab, relPos, ref newRefPointBeginArcParab);
								IPoint3D newRefPoint1ArcParab = null;
								GeomOperation.GetPointOnSegment(arcSegParab, relPos / 2.0, ref newRefPoint1ArcParab);
								IPoint3D newRefPoint2ArcParab = null;
								GeomOperation.GetPointOnSegment(arcSegParab, relPos + (1.0 - relPos) / 2.0, ref newRefPoint2ArcParab);

								var liNewBeginArcParab = li.Clone();

								liNewBeginArcParab.EndPoint = newRefPointBeginArcParab;
								liNewBeginArcParab.MidPoint = newRefPoint1ArcParab;
								liNewBeginArcParab.Length = relLenRelPoss;
								liNewBeginArcParab.TotalLengthBegin = li.TotalLengthBegin;
								liNewBeginArcParab.AngleChange = angleNewBeginParab;
								liNewBeginArcParab.TotalAngleChangeBegin = li.TotalAngleChangeBegin;

								li.BeginPoint = newRefPointBeginArcParab;
								li.MidPoint = newRefPoint2ArcParab;
								li.Length -= relLenRelPoss;
								li.TotalLengthBegin += relLenRelPoss;
								li.AngleChange -= angleNewBeginParab;
								li.TotalAngleChangeBegin += angleNewBeginParab;

								var arcSegParbGlobal = new ParabolaSegment3D(li.GlobalBeginPoint, li.GlobalMidPoint, li.GlobalEndPoint);

								IPoint3D globalNewRefPointBeginArcParb = null;
								GeomOperation.GetPointOnSegment(arcSegParbGlobal, relPos, ref globalNewRefPointBeginArcParb);
								IPoint3D globalNewRefPoint1ArcParb= null;
								GeomOperation.GetPointOnSegment(arcSegParbGlobal, relPos / 2.0, ref globalNewRefPoint1ArcParb);
								IPoint3D globalNewRefPoint2ArcParb= null;
								GeomOperation.GetPointOnSegment(arcSegParbGlobal, relPos + (1.0 - relPos) / 2.0, ref globalNewRefPoint2ArcParb);

								liNewBeginArcParab.GlobalEndPoint = globalNewRefPointBeginArcParb;
								liNewBeginArcParab.GlobalMidPoint = globalNewRefPoint1ArcParb;

								li.GlobalBeginPoint = globalNewRefPointBeginArcParb;
								li.GlobalMidPoint = globalNewRefPoint2ArcParb;

								var vecArcParb = li.GlobalEndVector - li.GlobalBeginVector;
								vecArcParb *= relPos;
								var interpolatedNewEndArcParb = li.GlobalBeginVector + vecArcParb;

								liNewBeginArcParab.GlobalEndVector = interpolatedNewEndArcParb;

								li.GlobalBeginVector = interpolatedNewEndArcParb;

								if (i > 0)
								{
									ShortTermLossesOperation.Copy(ShortTermLossesOperation.Interpolation(listLineInfo[i - 1].ShortTermLosses, li.ShortTermLosses, relPos), liNewBeginArcParab.ShortTermLosses);
								}

								listLineInfo.Insert(i, liNewBeginArcParab);
								break;
							default:
								throw new NotSupportedException("Unspecified LineInfo type");
						}
					}
					// The search stops at the piece that holds the position, whether or not a
					// split was made.
					break;
				}

			}

			// Only a real insertion shifts the stored indexes. Indexes at or after the split move
			// by one so they still name the same piece; for example 5 becomes 6 after a split at
			// index 3.
			if (cpc != ListLineInfo.Count)
			{
				if (InxCalculationFromBeginRelaxationOnly != -1)
				{
					if (InxCalculationFromBeginRelaxationOnly >= inxPos)
					{
						InxCalculationFromBeginRelaxationOnly++;
					}
				}
				if (InxCalculationFromBegin != -1)
				{
					if (InxCalculationFromBegin >= inxPos)
					{
						InxCalculationFromBegin++;
					}
				}
			}

			return inxPos;

		}

		/// <summary>
		/// Maps a flat segment index onto the members' element lists taken in order. Members with 3
		/// and 2 elements and inxSeg 4 give the second member's element 1. Null members or an index
		/// beyond all elements give 0.
		/// </summary>
		private int GetElementIdByIndexOfSegment(IList<IMember1D> referenceMembers, int inxSeg)
		{
			if (referenceMembers != null)
			{
				int segCount = 0;
				foreach (var refMemItem in referenceMembers)
				{
					var c = refMemItem.Elements1D.Count;
					if (segCount <= inxSeg && inxSeg < segCount + c)
					{
						return refMemItem.Elements1D[inxSeg - segCount].Id;
					}
					segCount += c;
				}
			}
			return 0;
		}

		/// <summary>
		/// Generate line info
		/// </summary>
		/// <param name="deltaAlpha">deltaAlpha the max angle in rad that may be exceeded</param>
		private bool Generate(ITendonCalculationData tendonCalculationData, double deltaAlpha = 0.017453292519943295, double maxLength = 1.0)
		{

			// Builds the full geometry in five stages. It collects x positions, cuts them per
			// reference segment, adds denser points on curved reference segments, and builds a
			// piece between each pair of adjacent points. It then patches tangent or position
			// jumps at recorded joints.
			listLineInfo.Clear();

			// An invalid source leaves the list empty and marks the object invalid.
			if (!tendonCalculationData.Geometry.SourceGeometry.IsValid)
			{
				return false;
			}

			// For indication B or BandA the pieces are built forward into a separate list. They
			// are then reversed into listLineInfo, so the chain runs from the other end.
			bool reverseMode = false;
			IList<LineInfo> listLineInfoTemp = listLineInfo;
			if (tendonCalculationData.Indication == TendonIndication.B || tendonCalculationData.Indication == TendonIndication.BandA)
			{
				reverseMode = true;
				listLineInfoTemp = new List<LineInfo>();
			}

			IPolyLine3D referenceGeometry = null;
			IList<IMember1D> sortedMembers = null;
			if (tendonCalculationData.Geometry.ReferenceGeometry != null)
			{
				referenceGeometry = tendonCalculationData.Geometry.ReferenceGeometry.ReferenceCurve;
				if (tendonCalculationData.Geometry.ReferenceGeometry is ITendonReferenceGeometryMember1D referenceGeometryMember1D)
				{
					// Element ids come only from member-based reference geometry; otherwise
					// GetElementIdByIndexOfSegment yields 0.
					sortedMembers = referenceGeometryMember1D.SortedMembers;
				}
			}

			//XY
			IPolyLine2D xCurve = tendonCalculationData.Geometry.SourceGeometry.CurveXY;
			IPolyLine2D zCurve = tendonCalculationData.Geometry.SourceGeometry.CurveXZ;
			// x positions where adjacent source segments meet with a tangent break. They are used
			// later to record joints that need a patch piece.
			var xPolyLineCurve = GetPolyLinesEdges(xCurve);
			var zPolyLineCurve = GetPolyLinesEdges(zCurve);

			// Angle is converted from radians to degrees. The tile length is the smaller of
			// maxLength and 1/(3 × unintended angular change per unit); at 0.005 rad per unit that
			// limit is about 66.7, so a maxLength of 1.0 wins.
			var pld = new PolyLine2DDiscretizator
			{
				Angle = deltaAlpha * 180.0 / System.Math.PI,
				LengthOfTile = System.Math.Min(maxLength, 1.0 / (tendonCalculationData.UnintendedAngularChangePerUnit * 3.0)),
				NumberOfArcTiles = 3,
				NumberOfTiles = 1
			};

			IPolygon2D descPolylinePointsXY = new Polygon2D();
			IPolygon2D descPolylinePointsXZ = new Polygon2D();
			pld.Discretize(xCurve, ref descPolylinePointsXY, null);
			pld.Discretize(zCurve, ref descPolylinePointsXZ, null);

			// Both discretized lists are trimmed to their common x range: the begins move to the
			// larger start and the ends to the smaller end. If XY starts at 0 and XZ at 0.5, both
			// first points move to x 0.5.
			var pxxx = descPolylinePointsXY[0];
			var pxzxx = descPolylinePointsXZ[0];
			var xDescBegin = System.Math.Max(pxxx.X, pxzxx.X);

			descPolylinePointsXY[0] = new Point(xDescBegin, pxxx.Y);
			descPolylinePointsXZ[0] = new Point(xDescBegin, pxzxx.Y);

			pxxx = descPolylinePointsXY[descPolylinePointsXY.Count - 1];
			pxzxx = descPolylinePointsXZ[descPolylinePointsXZ.Count - 1];
			var xDescEnd = System.Math.Min(pxxx.X, pxzxx.X);

			descPolylinePointsXY[descPolylinePointsXY.Count - 1] = new Point(xDescEnd, pxxx.Y);
			descPolylinePointsXZ[descPolylinePointsXZ.Count - 1] = new Point(xDescEnd, pxzxx.Y);

			// The absolute tolerance merges x positions. toleranceRel is passed on only to the
			// curve evaluation.
			double tolerance = 0.0001;
			double toleranceRel = 0.00001;
			// allXPositions is the sorted, tolerance-merged union of all discretized points.
			// pointsXY and pointsXZ hold only each curve's own segment ends and tell
			// GetParamOnPointByX whether x sits on a segment end.
			SortedSet<double> allXPositions = new SortedSet<double>(new LengthDoubleSortComparer(tolerance));
			HashSet<double> pointsXY = new HashSet<double>(new LengthDoubleComparer(tolerance));
			HashSet<double> pointsXZ = new HashSet<double>(new LengthDoubleComparer(tolerance));

			///x positions from input curves
			pointsXY.Add(xCurve.StartPoint.X);
			foreach (var seg in xCurve.Segments)
			{
				pointsXY.Add(seg.EndPoint.X);
			}

			foreach (var p in descPolylinePointsXY)
			{
				allXPositions.Add(p.X);
			}

			pointsXZ.Add(zCurve.StartPoint.X);
			foreach (var seg in zCurve.Segments)
			{
				pointsXZ.Add(seg.EndPoint.X);
			}

			foreach (var p in descPolylinePointsXZ)
			{
				allXPositions.Add(p.X);
			}

			// Inverted start values mean that an empty set gives no usable range.
			var xBounds1 = double.MaxValue;
			var xBounds2 = double.MinValue;

			if (allXPositions.Any())
			{
				xBounds1 = allXPositions.First();
				xBounds2 = allXPositions.Last();
			}

			// Cumulative lengths at the inner joints of the reference curve are added as
			// positions. The last segment end is excluded, and the loop stops once a joint passes
			// the last position, so pieces also break at reference segment joints.
			var refLen = 0.0;
			if (referenceGeometry != null)
			{
				for (int i = 0; i < referenceGeometry.Segments.Count() - 1; i++)
				{
					refLen += GeomOperation.GetLength(referenceGeometry[i]);
					if (refLen.IsGreater(xBounds2, tolerance))
					{
						break;
					}
					else if (!refLen.IsLesser(xBounds1, tolerance))
					{
						allXPositions.Add(refLen);
					}
				}
			}

			var xPositions = allXPositions.ToList();

			var lenRef = 0.0;
			var lenRefTemp = 0.0;

			///create default reference curve from x positions
			if (referenceGeometry == null)
			{
				// Without a reference curve a straight segment along global X from the first to
				// the last position is used. lenRefTemp starts at the first position, so the
				// parameter mapping (x - lenRefTemp) / length lines up with that segment's start.
				referenceGeometry = new PolyLine3D();
				ISegment3D default_seg = new LineSegment3D(new Point3D(xPositions.First(), 0, 0), new Point3D(xPositions.Last(), 0, 0));
				referenceGeometry.Add(default_seg);
				lenRefTemp = xPositions.First();
				lenRef = xPositions.Last();
			}

			TotalLength = 0.0;
			TotalAngleChange = 0.0;

			// Indices of pieces after which a tangent or position jump may occur. They are patched
			// after all pieces exist.
			var refInxSeg = new List<int>();

			// refIdBeg and refIdEnd bound the slice of xPositions that falls inside the current
			// reference segment. The end of one segment's slice becomes the start of the next.
			var refIdBeg = 0;
			var refIdEnd = 0;

			LineInfo lineInfo = null;
			int inxMemer = -1;

			// lenRefTemp holds the cumulative reference length at the segment start and lenRef the
			// length at its end.
			foreach (var segRef in referenceGeometry.Segments)
			{
				inxMemer++;
				int elementId = GetElementIdByIndexOfSegment(sortedMembers, inxMemer);
				var locLenRef = GeomOperation.GetLength(segRef);
				lenRef += locLenRef;

				// Segments that end before the first position, or start after the last one,
				// produce no pieces, but the running lengths still advance.
				if (lenRef.IsLesserOrEqual(xBounds1, tolerance))
				{
					refIdBeg = refIdEnd;
					lenRefTemp = lenRef;
					continue;
				}
				else if (lenRefTemp.IsGreaterOrEqual(xBounds2, tolerance))
				{
					refIdBeg = refIdEnd;
					lenRefTemp = lenRef;
					continue;
				}
				else
				{

					// Finds the last position not beyond the segment end. Positions [0, 1, 2, 3]
					// and lenRef 2.0 stop at i = 3 and give refIdEnd 2.
					for (int i = refIdBeg; i < xPositions.Count; i++)
					{
						if (!xPositions[i].IsLesserOrEqual(lenRef, tolerance))
						{
							refIdEnd = i - 1;
							break;
						}
						else if (i == xPositions.Count - 1)
						{
							refIdEnd = i;
						}
					}

					// Fewer than two positions inside the segment make no piece.
					if (refIdEnd - refIdBeg <= 0)
					{
						refIdBeg = refIdEnd;
						lenRefTemp = lenRef;
						continue;
					}

					List<double> listAddPoint = new List<double>();
					listAddPoint.AddRange(xPositions.GetRange(refIdBeg + 1, refIdEnd - refIdBeg - 1));
					bool distributionSpecific = false;
					var refArc = segRef as IArcSegment3D;
					switch (segRef.SegmentType)
					{
						case SegmentType.Circle:
							// On a circular reference segment, points are added every radius ×
							// deltaAlpha of length. Radius 50 and deltaAlpha 0.02 add one every
							// 1.0 past the segment start, short of its end.
							var curvRadiusArc = GeomOperation.GetRadius2(refArc, 1e-20) * (deltaAlpha);
							int iCounter = 1;
							var curvOffsetArc = iCounter * curvRadiusArc;
							while ((curvOffsetArc + lenRefTemp).IsLesser(lenRef, tolerance))
							{
								if ((curvOffsetArc + lenRefTemp).IsGreater(lenRefTemp, tolerance))
								{
									listAddPoint.Add(curvOffsetArc + lenRefTemp);
								}
								iCounter++;
								curvOffsetArc = iCounter * curvRadiusArc;
							}

							distributionSpecific = true;
							break;
						// On a parabolic reference segment, the helper's relative positions are
						// scaled by the segment length. Their two ends are dropped because the
						// slice ends supply those.
						case SegmentType.Parabola:
							IList<double> positionsParam = new List<double>();
							GeomOperation.GetQuadraticSplineRelativePosition(refArc, deltaAlpha, ref positionsParam, 4);

							for (int i = 1; i < positionsParam.Count - 1; i++)
							{
								var posAdd = positionsParam[i] * locLenRef;
								if ((posAdd + lenRefTemp).IsLesser(lenRef, tolerance) && (posAdd + lenRefTemp).IsGreater(lenRefTemp, tolerance))
								{
									listAddPoint.Add(posAdd + lenRefTemp);
								}
							}

							distributionSpecific = true;
							break;
					}

					///sort listAddPoint
					if (distributionSpecific)
					{
						// Only the added curve points can be unsorted or near-duplicate; the slice
						// taken from xPositions is already sorted and merged.
						listAddPoint.Sort();
						listAddPoint = listAddPoint.Distinct(new LengthDoubleComparer(tolerance)).ToList();
					}

					listAddPoint.Insert(0, xPositions[refIdBeg]);
					listAddPoint.Add(xPositions[refIdEnd]);

					IPoint3D newPointBefore = null;
					Vector3D vectorBefore = default(Vector3D);

					for (int i = 0; i < listAddPoint.Count; i++)
					{
						// The x position is mapped to a parameter on this reference segment and
						// clamped to 0..1, so tolerance overshoot cannot leave the segment.
						var tempPar = (listAddPoint[i] - lenRefTemp) / locLenRef;
						tempPar = System.Math.Min(1.0, System.Math.Max(0.0, tempPar));

						var mat44Param = GeomOperation.GetTransformation(segRef, tempPar);

						Point pXY;
						Point pXZ;
						Vector v;
						Vector v2;
						double curvature;
						double curvature2;
						double len;
						double len2;
						// begin = false evaluates the end side of x, which belongs to the piece
						// ending there. The local point (0, y, z) and the combined tangent are
						// then moved to global coordinates by the segment transformation.
						GetParamOnPointByX(xCurve, listAddPoint[i], false, pointsXY.Any(px => px.IsEqual(listAddPoint[i], tolerance)), out pXY, out v, out curvature, out len, toleranceRel);
						GetParamOnPointByX(zCurve, listAddPoint[i], false, pointsXZ.Any(px => px.IsEqual(listAddPoint[i], tolerance)), out pXZ, out v2, out curvature2, out len2, toleranceRel);

						IPoint3D p = new Point3D(0, pXY.Y, pXZ.Y);
						p = mat44Param.TransformToGCS(p);

						Vector3D g = GeomConversionTool.ConvertVectors2DTo3D(v, v2);
						g = mat44Param.TransformToGCS(g);

						// The first point of the slice only opens the chain. Its start-side values
						// become the begin of the next piece.
						if (newPointBefore == null)
						{
							GetParamOnPointByX(xCurve, listAddPoint[i], true, pointsXY.Any(px => px.IsEqual(listAddPoint[i], tolerance)), out pXY, out v, out curvature, out len, toleranceRel);
							GetParamOnPointByX(zCurve, listAddPoint[i], true, pointsXZ.Any(px => px.IsEqual(listAddPoint[i], tolerance)), out pXZ, out v2, out curvature2, out len2, toleranceRel);
							p = new Point3D(0, pXY.Y, pXZ.Y);
							newPointBefore = mat44Param.TransformToGCS(p);

							g = GeomConversionTool.ConvertVectors2DTo3D(v, v2);
							vectorBefore = mat44Param.TransformToGCS(g);
						}
						else
						{
							// The mid point is evaluated at the halfway x and placed with the
							// reference transformation at that halfway parameter.
							GetParamOnPointByX(xCurve, listAddPoint[i - 1] + (listAddPoint[i] - listAddPoint[i - 1]) / 2.0, false, false, out pXY, out v, out curvature, out len, toleranceRel);
							GetParamOnPointByX(zCurve, listAddPoint[i - 1] + (listAddPoint[i] - listAddPoint[i - 1]) / 2.0, false, false, out pXZ, out v2, out curvature2, out len, toleranceRel);
							var posBe = (listAddPoint[i - 1] + (listAddPoint[i] - listAddPoint[i - 1]) / 2.0 - lenRefTemp) / locLenRef;
							posBe = System.Math.Min(1.0, System.Math.Max(0.0, posBe));
							var matBe = GeomOperation.GetTransformation(segRef, posBe);
							IPoint3D pMid = new Point3D(0, pXY.Y, pXZ.Y);
							pMid = matBe.TransformToGCS(pMid);

							var curvatureArc = 0.0;
							var lenTemp = 0.0;
							// The angle change of a piece is the angle between its start and end
							// tangents, whatever its shape.
							var angleChange = GeomOperation.GetAngle(vectorBefore, g);
							SegmentType segType = SegmentType.Line;
							// Collinear tangents give a straight piece measured as the chord
							// between its ends.
							if (GeomOperation.IsCollinear(vectorBefore, g, tolerance))
							{
								lenTemp = GeomOperation.GetLength(new LineSegment3D(newPointBefore, p));
							}
							else
							{
								// Otherwise the piece is an arc through the start, mid and end
								// points, with curvature 1/radius. A negative radius gives
								// curvature 0.
								segType = SegmentType.Circle;
								var arcSeg = new ArcSegment3D(newPointBefore, pMid, p);
								lenTemp = GeomOperation.GetLength(arcSeg);
								var radius = GeomOperation.GetRadius2(arcSeg, 1e-20);
								if (radius.IsLesser(0, 1e-10))
								{
									curvatureArc = 0.0;
								}
								else
								{
									curvatureArc = 1.0 / radius;
								}

								var chordLength = GeomOperation.Subtract(pMid, newPointBefore).Magnitude + GeomOperation.Subtract(p, pMid).Magnitude;
								// An arc length above 1.2 times the two-chord sum, or near zero,
								// is replaced by that sum. With chords 0.5 + 0.5 and an arc of
								// 1.5, the length becomes 1.0.
								if (lenTemp.IsGreater(chordLength * 1.2, 1e-10) || lenTemp.IsZero(1e-9))
								{
									lenTemp = chordLength;
								}
							}

							// Each piece stores the running totals at its start; the totals then
							// grow by its length and angle.
							lineInfo = new LineInfo(newPointBefore, pMid, p, vectorBefore, g, segType, lenTemp, curvatureArc, angleChange, TotalLength, TotalAngleChange);
							lineInfo.ElementId = elementId;
							listLineInfoTemp.Add(lineInfo);

							TotalLength += lenTemp;
							TotalAngleChange += angleChange;

							// The point is re-evaluated on its start side so the next piece begins
							// where that side of a kink lies. At a tangent break the start point
							// and tangent can differ from the end values just used.
							GetParamOnPointByX(xCurve, listAddPoint[i], true, pointsXY.Any(px => px.IsEqual(listAddPoint[i], tolerance)), out pXY, out v, out curvature, out len, toleranceRel);
							GetParamOnPointByX(zCurve, listAddPoint[i], true, pointsXZ.Any(px => px.IsEqual(listAddPoint[i], tolerance)), out pXZ, out v2, out curvature2, out len2, toleranceRel);
							p = new Point3D(0, pXY.Y, pXZ.Y);
							newPointBefore = mat44Param.TransformToGCS(p);

							g = GeomConversionTool.ConvertVectors2DTo3D(v, v2);
							vectorBefore = mat44Param.TransformToGCS(g);

							// A piece is recorded as a joint when its end x matches a tangent
							// break in either source curve. The last point of the slice is left to
							// the check below.
							if (i < listAddPoint.Count - 1)
							{
								if (xPolyLineCurve.Any(it => it.IsEqual(pXY.X, tolerance)))
								{
									refInxSeg.Add(listLineInfoTemp.Count - 1);
								}
								else if (zPolyLineCurve.Any(it => it.IsEqual(pXZ.X, tolerance)))
								{
									refInxSeg.Add(listLineInfoTemp.Count - 1);
								}
							}
						}
					}

					// The end of a reference segment slice is recorded as a joint unless it is the
					// final position.
					if (refIdEnd != xPositions.Count - 1)
					{
						refInxSeg.Add(listLineInfoTemp.Count - 1);
					}

					refIdBeg = refIdEnd;
					lenRefTemp = lenRef;
				}
			}

			bool pointInserted = false;
			///zpevneni uhlu
			for (int i = refInxSeg.Count - 1; i > -1; i--)
			{
				int inx = refInxSeg[i];

				// The last piece has no successor to patch against.
				if (inx > listLineInfoTemp.Count - 2)
				{
					continue;
				}
				var v0 = listLineInfoTemp[inx].GlobalEndVector;
				var v1 = listLineInfoTemp[inx + 1].GlobalBeginVector;
				var p0 = listLineInfoTemp[inx].GlobalEndPoint;
				var p1 = listLineInfoTemp[inx + 1].GlobalBeginPoint;

				// Tangents that disagree get a tiny circular piece of length 1e-6 carrying the
				// whole angle jump, with curvature angle / 1e-6. An angle of 0.1 gives minLen 1e-5
				// and curvature 1e5. The curvature stays 1e6 when minLen is near zero.
				if (GeomOperation.IsCollinear(v0, v1, tolerance) == false)
				{
					var angle = GeomOperation.GetAngle(v0, v1);
					var min = 1E-6;
					var minLen = min / angle;
					double lrad = 1E+6;
					if (!(minLen.IsZero(1E-9)))
					{
						lrad = 1.0 / minLen;
					}
					// In local points the patch runs from the previous piece's end to the next
					// piece's begin. Its mid point is then set halfway between them.
					var nLInfo = new LineInfo(listLineInfoTemp[inx].EndPoint, listLineInfoTemp[inx + 1].BeginPoint, listLineInfoTemp[inx + 1].BeginPoint, v0, v1, SegmentType.Circle, min, lrad, angle, 0, 0);
					// In reverse mode the id comes from the preceding piece, so that after the
					// chain is reversed it matches the piece that follows it.
					nLInfo.ElementId = listLineInfoTemp[reverseMode ? inx : inx + 1].ElementId;
					nLInfo.MidPoint = GeomOperation.Add(nLInfo.BeginPoint, GeomOperation.Subtract(nLInfo.EndPoint, nLInfo.BeginPoint) * 0.5);

					nLInfo.GlobalBeginPoint = listLineInfoTemp[inx].GlobalEndPoint;
					nLInfo.GlobalEndPoint = listLineInfoTemp[inx + 1].GlobalBeginPoint;
					nLInfo.GlobalMidPoint = GeomOperation.Add(nLInfo.GlobalBeginPoint, GeomOperation.Subtract(nLInfo.GlobalEndPoint, nLInfo.GlobalBeginPoint) * 0.5);

					listLineInfoTemp.Insert(inx + 1, nLInfo);

					pointInserted = true;
				}
				else if (GeomOperation.IsEqual(p0, p1, 1E-4) == false)
				{
					var nLInfo = new LineInfo(listLineInfoTemp[inx].EndPoint, listLineInfoTemp[inx + 1].BeginPoint, listLineInfoTemp[inx + 1].BeginPoint, v0, v1, SegmentType.Line, 0.0, 0, 0, 0, 0);
					nLInfo.ElementId = listLineInfoTemp[reverseMode ? inx : inx + 1].ElementId;
					nLInfo.MidPoint = GeomOperation.Add(nLInfo.BeginPoint, GeomOperation.Subtract(nLInfo.EndPoint, nLInfo.BeginPoint) * 0.5);

					nLInfo.GlobalBeginPoint = listLineInfoTemp[inx].GlobalEndPoint;
					nLInfo.GlobalEndPoint = listLineInfoTemp[inx + 1].GlobalBeginPoint;
					nLInfo.GlobalMidPoint = GeomOperation.Add(nLInfo.GlobalBeginPoint, GeomOperation.Subtract(nLInfo.GlobalEndPoint, nLInfo.GlobalBeginPoint) * 0.5);

					listLineInfoTemp.Insert(inx + 1, nLInfo);

					pointInserted = true;
				}
			}

			// In reverse mode pieces are taken from the back, each is reversed, and the cumulative
			// totals are rebuilt in the new order.
			if (reverseMode)
			{
				TotalLength = 0.0;
				TotalAngleChange = 0.0;

				for (int i = listLineInfoTemp.Count - 1; i > -1; i--)
				{
					listLineInfoTemp[i].Reverse();
					listLineInfoTemp[i].TotalLengthBegin = TotalLength;
					listLineInfoTemp[i].TotalAngleChangeBegin = TotalAngleChange;

					listLineInfo.Add(listLineInfoTemp[i]);

					TotalLength += listLineInfoTemp[i].Length;
					TotalAngleChange += listLineInfoTemp[i].AngleChange;
				}
			}
			else if (pointInserted)
			{
				TotalLength = 0.0;
				TotalAngleChange = 0.0;

				for (int i = 0; i < listLineInfoTemp.Count; i++)
				{
					listLineInfoTemp[i].TotalLengthBegin = TotalLength;
					listLineInfoTemp[i].TotalAngleChangeBegin = TotalAngleChange;

					TotalLength += listLineInfoTemp[i].Length;
					TotalAngleChange += listLineInfoTemp[i].AngleChange;
				}
			}

			var beginLineInfo = listLineInfo[0];
			// A zero-length marker piece at the chain start, with all its points on the first
			// begin point. InsertInfoAtPosition skips pieces like it.
			var liInsert = new LineInfo(beginLineInfo.BeginPoint, beginLineInfo.BeginPoint, beginLineInfo.BeginPoint, beginLineInfo.GlobalBeginVector, beginLineInfo.GlobalBeginVector, SegmentType.Line, 0, 0, 0, 0, 0);
			liInsert.ElementId = beginLineInfo.ElementId;
			liInsert.GlobalBeginPoint = beginLineInfo.GlobalBeginPoint;
			liInsert.GlobalMidPoint = beginLineInfo.GlobalBeginPoint;
			liInsert.GlobalEndPoint = beginLineInfo.GlobalBeginPoint;
			listLineInfo.Insert(0, liInsert);

			lcs = null;
			if (listLineInfo.Count > 1)
			{
				// The local system's direction runs from the chain begin to its end.
				IPoint3D pBeginGS = listLineInfo[0].BeginPoint; //global system begin
				IPoint3D pEndGS = listLineInfo[listLineInfo.Count - 1].EndPoint; //global system end

				// When the chain closes on itself within 0.001, the ends of pieces from the middle
				// back toward the start are tried until one lies apart from the begin.
				if (GeomOperation.Distance(pBeginGS, pEndGS).IsZero(0.001))
				{
					for (int i = listLineInfo.Count / 2; i > 0; i--)
					{
						pEndGS = listLineInfo[i].EndPoint;
						if (GeomOperation.Distance(pBeginGS, pEndGS).IsZero(0.001) == false)
						{
							break;
						}
					}
				}

				if (GeomOperation.Distance(pBeginGS, pEndGS).IsZero(0.001) == false)
				{
					// If the direction is not collinear with global X, the system is built from
					// the direction and two normals derived from it and global X. Otherwise a Z-up
					// system through the begin and end is used.
					var directorVector = (GeomOperation.Subtract(pEndGS, pBeginGS)).Normalize;
					var refVecX = new Vector3D(1, 0, 0);

					var angle = GeomOperation.GetAngle(directorVector, refVecX);

					if (!GeomOperation.IsCollinear(directorVector, refVecX, 1E-10))
					{
						if (angle.IsZero(1E-10) == false)
						{
							var normalX = (directorVector * refVecX).Normalize;
							var normalY = (directorVector * normalX).Normalize;
							var coordinateSystem = new CoordSystemByVector(directorVector, normalY, normalX);
							lcs = coordinateSystem.GetCoordinateSystemMatrix(pBeginGS);
						}
						else
						{
							var zUpCS = new CoordSystemByZup();
							lcs = zUpCS.GetCoordinateSystemMatrix(pBeginGS, pEndGS);
						}
					}
					else
					{
						var zUpCS = new CoordSystemByZup();
						lcs = zUpCS.GetCoordinateSystemMatrix(pBeginGS, pEndGS);
					}
				}
			}

			// When no direction could be found, a default system at the origin is used.
			if (lcs == null)
			{
				CoordSystemByVector cs = new CoordSystemByVector();
				lcs = cs.GetCoordinateSystemMatrix(new Point3D(0, 0, 0));
			}

			// Only the first begin point is transformed. Each later piece reuses the previous
			// piece's transformed end point, so consecutive pieces share one point object.
			IPoint3D prevEnd = null;
			foreach (LineInfo li in listLineInfo)
			{
				if (prevEnd == null)
				{
					li.BeginPoint = lcs.TransformToLCS(li.BeginPoint);
				}
				else
				{
					li.BeginPoint = prevEnd;
				}
				li.MidPoint = lcs.TransformToLCS(li.MidPoint);
				li.EndPoint = lcs.TransformToLCS(li.EndPoint);

				prevEnd = li.EndPoint;
			}

			// Blanketed lengths are copied only when the source provides them; otherwise they keep
			// their prior values.
			if (tendonCalculationData.Geometry.SourceGeometry is ITendonSourceGeometryBlanketedLength blanketedLength)
			{
				BlanketedLengthBegin = blanketedLength.BlanketedLengthBegin;
				BlanketedLengthEnd = blanketedLength.BlanketedLengthEnd;
			}

			return true;
		}

		/// <summary>
		/// Generate line info from straight pieces between the points of the source curves
		/// </summary>
		private bool Generate2(ITendonCalculationData tendonCalculationData)
		{
			// Unlike Generate, there is no discretization and no reverse mode: each pair of
			// adjacent x positions becomes one straight piece.
			listLineInfo.Clear();

			if (!tendonCalculationData.Geometry.SourceGeometry.IsValid)
			{
				return false;
			}

			IList<LineInfo> listLineInfoTemp = listLineInfo;

			IPolyLine3D referenceGeometry = null;
			IList<IMember1D> sortedMembers = null;
			if (tendonCalculationData.Geometry.ReferenceGeometry != null)
			{
				referenceGeometry = tendonCalculationData.Geometry.ReferenceGeometry.ReferenceCurve;
				if (tendonCalculationData.Geometry.ReferenceGeometry is ITendonReferenceGeometryMember1D referenceGeometryMember1D)
				{
					sortedMembers = referenceGeometryMember1D.SortedMembers;
				}
			}

			IPolyLine2D xCurve = tendonCalculationData.Geometry.SourceGeometry.CurveXY;
			IPolyLine2D zCurve = tendonCalculationData.Geometry.SourceGeometry.CurveXZ;
			// Both curves are needed, since every point takes its y from XY and its z from XZ.
			if (xCurve == null || zCurve == null)
			{
				return false;
			}

			double tolerance = 0.0001;
			double toleranceRel = 0.00001;
			HashSet<double> pointsXY = new HashSet<double>(new LengthDoubleComparer(tolerance));
			HashSet<double> pointsXZ = new HashSet<double>(new LengthDoubleComparer(tolerance));
			SortedSet<double> allXPositions = new SortedSet<double>(new LengthDoubleSortComparer(tolerance));

			///x positions from input curves
			allXPositions.Add(xCurve.StartPoint.X);
			// Positions are only the curves' own segment ends, together with the reference joints
			// added below.
			pointsXY.Add(xCurve.StartPoint.X);
			foreach (var seg in xCurve.Segments)
			{
				allXPositions.Add(seg.EndPoint.X);
				pointsXY.Add(seg.EndPoint.X);
			}

			allXPositions.Add(zCurve.StartPoint.X);
			pointsXZ.Add(zCurve.StartPoint.X);
			foreach (var seg in zCurve.Segments)
			{
				allXPositions.Add(seg.EndPoint.X);
				pointsXZ.Add(seg.EndPoint.X);
			}

			///create default reference curve
			if (referenceGeometry == null)
			{
				// The default reference starts at x 0, not at the first position, so x is measured
				// from the origin.
				referenceGeometry = new PolyLine3D();
				ISegment3D default_seg = new LineSegment3D(new Point3D(0, 0, 0), new Point3D(allXPositions.Last(), 0, 0));
				referenceGeometry.Add(default_seg);
			}

			var xBounds1 = double.MaxValue;
			var xBounds2 = double.MinValue;

			if (allXPositions.Any())
			{
				xBounds1 = allXPositions.First();
				xBounds2 = allXPositions.Last();
			}

			var refLen = 0.0;
			if (referenceGeometry != null)
			{
				for (int i = 0; i < referenceGeometry.Segments.Count() - 1; i++)
				{
					refLen += GeomOperation.GetLength(referenceGeometry[i]);
					if (refLen.IsGreater(xBounds2, tolerance))
					{
						break;
					}
					else if (!refLen.IsLesser(xBounds1, tolerance))
					{
						allXPositions.Add(refLen);
					}
				}
			}

			var xPositions = allXPositions.ToList();
			// A position is turned into a relative location on the whole reference by dividing by
			// its total length. x = 5 on a reference of length 20 gives 0.25.
			var refTotalLength = GeomOperation.GetLength(referenceGeometry);

			double xBeg = xPositions[0];
			double relPosOnSeg = 0;
			int inxSeg = 0;
			GeomOperation.GetSegmentAtPosition(referenceGeometry, xBeg / refTotalLength, ref relPosOnSeg, ref inxSeg);
			IMatrix44 matBegin = GeomOperation.GetTransformation(referenceGeometry[inxSeg], relPosOnSeg);
			int elementId = GetElementIdByIndexOfSegment(sortedMembers, inxSeg);

			Point pXY;
			Point pXZ;
			Vector vXY;
			Vector vXZ;
			double curvatureXY;
			double curvatureXZ;
			double lenXY;
			double lenXZ;
			// The start side is evaluated so the chain starts on the segment that begins at the
			// first position.
			GetParamOnPointByX(xCurve, xBeg, true, pointsXY.Any(px => px.IsEqual(xBeg, tolerance)), out pXY, out vXY, out curvatureXY, out lenXY, toleranceRel);
			GetParamOnPointByX(zCurve, xBeg, true, pointsXZ.Any(px => px.IsEqual(xBeg, tolerance)), out pXZ, out vXZ, out curvatureXZ, out lenXZ, toleranceRel);

			IPoint3D pointBegin = new Point3D(0, pXY.Y, pXZ.Y);
			pointBegin = matBegin.TransformToGCS(pointBegin);
			Vector3D vectorBegin = GeomConversionTool.ConvertVectors2DTo3D(vXY, vXZ);
			vectorBegin = matBegin.TransformToGCS(vectorBegin);

			// A zero-length marker piece at the start, matching the layout Generate produces.
			var lineInfo = new LineInfo(pointBegin, pointBegin, pointBegin, vectorBegin, vectorBegin, SegmentType.Line, 0, 0, 0, 0, 0);
			lineInfo.ElementId = elementId;
			listLineInfoTemp.Add(lineInfo);

			var refInxSeg = new List<int>();
			double totalLength = 0.0;

			for (int i = 1; i < xPositions.Count; i++)
			{
				// For the first pair the start point from before the loop is reused. Later starts
				// are re-evaluated on their start side, which may differ from the previous end at
				// a kink.
				if (i > 1)
				{
					GeomOperation.GetSegmentAtPosition(referenceGeometry, xBeg / refTotalLength, ref relPosOnSeg, ref inxSeg);
					IMatrix44 matNextBegin = GeomOperation.GetTransformation(referenceGeometry[inxSeg], relPosOnSeg);
					GetParamOnPointByX(xCurve, xBeg, true, pointsXY.Any(px => px.IsEqual(xBeg, tolerance)), out pXY, out vXY, out curvatureXY, out lenXY, toleranceRel);
					GetParamOnPointByX(zCurve, xBeg, true, pointsXZ.Any(px => px.IsEqual(xBeg, tolerance)), out pXZ, out vXZ, out curvatureXZ, out lenXZ, toleranceRel);

					pointBegin = new Point3D(0, pXY.Y, pXZ.Y);
					pointBegin = matNextBegin.TransformToGCS(pointBegin);
					vectorBegin = GeomConversionTool.ConvertVectors2DTo3D(vXY, vXZ);
					vectorBegin = matNextBegin.TransformToGCS(vectorBegin);
				}

				double xEnd = xPositions[i];
				GeomOperation.GetSegmentAtPosition(referenceGeometry, xEnd / refTotalLength, ref relPosOnSeg, ref inxSeg);
				IMatrix44 matEnd = GeomOperation.GetTransformation(referenceGeometry[inxSeg], relPosOnSeg);
				// Each piece takes the element id of the reference segment under its end point.
				elementId = GetElementIdByIndexOfSegment(sortedMembers, inxSeg);
				GetParamOnPointByX(xCurve, xEnd, false, pointsXY.Any(px => px.IsEqual(xEnd, tolerance)), out pXY, out vXY, out curvatureXY, out lenXY, toleranceRel);
				GetParamOnPointByX(zCurve, xEnd, false, pointsXZ.Any(px => px.IsEqual(xEnd, tolerance)), out pXZ, out vXZ, out curvatureXZ, out lenXZ, toleranceRel);

				IPoint3D pointEnd = new Point3D(0, pXY.Y, pXZ.Y);
				pointEnd = matEnd.TransformToGCS(pointEnd);
				Vector3D vectorEnd = GeomConversionTool.ConvertVectors2DTo3D(vXY, vXZ);
				vectorEnd = matEnd.TransformToGCS(vectorEnd);

				// The length is the straight distance, and the mid point is halfway between the
				// ends.
				double segLength = GeomOperation.Distance(pointBegin, pointEnd);
				Vector3D halfVector = GeomOperation.Subtract(pointEnd, pointBegin) * 0.5;
				IPoint3D pointMid = GeomOperation.Add(pointBegin, halfVector);

				lineInfo = new LineInfo(pointBegin, pointMid, pointEnd, vectorBegin, vectorEnd, SegmentType.Line, segLength, 0, 0, totalLength, 0);
				lineInfo.ElementId = elementId;
				listLineInfoTemp.Add(lineInfo);

				totalLength += segLength;
				// Every piece is recorded, so every joint is checked for a jump.
				refInxSeg.Add(listLineInfoTemp.Count - 1);

				xBeg = xEnd;
			}

			// TotalAngleChange is not set here, because straight pieces carry zero angle. It is
			// recomputed only when joint pieces are inserted.
			TotalLength = totalLength;

			bool pointInserted = false;
			// The same back-to-front joint patching as in Generate. The id always comes from the
			// following piece, since this path never reverses.
			for (int i = refInxSeg.Count - 1; i > -1; i--)
			{
				int inx = refInxSeg[i];

				if (inx > listLineInfoTemp.Count - 2)
				{
					continue;
				}
				var v0 = listLineInfoTemp[inx].GlobalEndVector;
				var v1 = listLineInfoTemp[inx + 1].GlobalBeginVector;
				var p0 = listLineInfoTemp[inx].GlobalEndPoint;
				var p1 = listLineInfoTemp[inx + 1].GlobalBeginPoint;

				if (GeomOperation.IsCollinear(v0, v1, tolerance) == false)
				{
					var angle = GeomOperation.GetAngle(v0, v1);
					var min = 1E-6;
					var minLen = min / angle;
					double lrad = 1E+6;
					if (!(minLen.IsZero(1E-9)))
					{
						lrad = 1.0 / minLen;
					}
					var nLInfo = new LineInfo(listLineInfoTemp[inx].EndPoint, listLineInfoTemp[inx + 1].BeginPoint, listLineInfoTemp[inx + 1].BeginPoint, v0, v1, SegmentType.Circle, min, lrad, angle, 0, 0);
					nLInfo.ElementId = listLineInfoTemp[inx + 1].ElementId;
					nLInfo.MidPoint = GeomOperation.Add(nLInfo.BeginPoint, GeomOperation.Subtract(nLInfo.EndPoint, nLInfo.BeginPoint) * 0.5);

					nLInfo.GlobalBeginPoint = listLineInfoTemp[inx].GlobalEndPoint;
					nLInfo.GlobalEndPoint = listLineInfoTemp[inx + 1].GlobalBeginPoint;
					nLInfo.GlobalMidPoint = GeomOperation.Add(nLInfo.GlobalBeginPoint, GeomOperation.Subtract(nLInfo.GlobalEndPoint, nLInfo.GlobalBeginPoint) * 0.5);

					listLineInfoTemp.Insert(inx + 1, nLInfo);

					pointInserted = true;
				}
				else if (GeomOperation.IsEqual(p0, p1, 1E-4) == false)
				{
					var nLInfo = new LineInfo(listLineInfoTemp[inx].EndPoint, listLineInfoTemp[inx + 1].BeginPoint, listLineInfoTemp[inx + 1].BeginPoint, v0, v1, SegmentType.Line, 0.0, 0, 0, 0, 0);
					nLInfo.ElementId = listLineInfoTemp[inx + 1].ElementId;
					nLInfo.MidPoint = GeomOperation.Add(nLInfo.BeginPoint, GeomOperation.Subtract(nLInfo.EndPoint, nLInfo.BeginPoint) * 0.5);

					nLInfo.GlobalBeginPoint = listLineInfoTemp[inx].GlobalEndPoint;
					nLInfo.GlobalEndPoint = listLineInfoTemp[inx + 1].GlobalBeginPoint;
					nLInfo.GlobalMidPoint = GeomOperation.Add(nLInfo.GlobalBeginPoint, GeomOperation.Subtract(nLInfo.GlobalEndPoint, nLInfo.GlobalBeginPoint) * 0.5);

					listLineInfoTemp.Insert(inx + 1, nLInfo);

					pointInserted = true;
				}
			}

			if (pointInserted)
			{
				TotalLength = 0.0;
				TotalAngleChange = 0.0;

				for (int i = 0; i < listLineInfoTemp.Count; i++)
				{
					listLineInfoTemp[i].TotalLengthBegin = TotalLength;
					listLineInfoTemp[i].TotalAngleChangeBegin = TotalAngleChange;

					TotalLength += listLineInfoTemp[i].Length;
					TotalAngleChange += listLineInfoTemp[i].AngleChange;
				}
			}

			lcs = null;
			// Unlike Generate, there is no search for a distinct end on closed chains. A single
			// piece gets the default system at the origin.
			if (listLineInfo.Count > 1)
			{
				IPoint3D pBeginGS = listLineInfo[0].BeginPoint; //global system begin
				IPoint3D pEndGS = listLineInfo[listLineInfo.Count - 1].EndPoint; //global system end

				var directorVector = (GeomOperation.Subtract(pEndGS, pBeginGS)).Normalize;
				var refVecX = new Vector3D(1, 0, 0);

				var angle = GeomOperation.GetAngle(directorVector, refVecX);

				if (!GeomOperation.IsCollinear(directorVector, refVecX, 1E-10))
				{
					if (angle.IsZero(1E-10) == false)
					{
						var normalX = (directorVector * refVecX).Normalize;
						var normalY = (directorVector * normalX).Normalize;
						var coordinateSystem = new CoordSystemByVector(directorVector, normalY, normalX);
						lcs = coordinateSystem.GetCoordinateSystemMatrix(pBeginGS);
					}
					else
					{
						var zUpCS = new CoordSystemByZup();
						lcs = zUpCS.GetCoordinateSystemMatrix(pBeginGS, pEndGS);
					}
				}
				else
				{
					var zUpCS = new CoordSystemByZup();
					lcs = zUpCS.GetCoordinateSystemMatrix(pBeginGS, pEndGS);
				}
			}
			else
			{
				CoordSystemByVector cs = new CoordSystemByVector();
				lcs = cs.GetCoordinateSystemMatrix(new Point3D(0, 0, 0));
			}

			IPoint3D prevEnd = null;
			foreach (LineInfo li in listLineInfo)
			{
				if (prevEnd == null)
				{
					li.BeginPoint = lcs.TransformToLCS(li.BeginPoint);
				}
				else
				{
					li.BeginPoint = prevEnd;
				}
				li.MidPoint = lcs.TransformToLCS(li.MidPoint);
				li.EndPoint = lcs.TransformToLCS(li.EndPoint);

				prevEnd = li.EndPoint;
			}

			if (tendonCalculationData.Geometry.SourceGeometry is ITendonSourceGeometryBlanketedLength blanketedLength)
			{
				BlanketedLengthBegin = blanketedLength.BlanketedLengthBegin;
				BlanketedLengthEnd = blanketedLength.BlanketedLengthEnd;
			}

			return true;
		}

		/// <summary>
		/// Chooses a piece type from the reference segment type and the two source segment types.
		/// With a straight reference, both sources straight give Line and one circular arc with the
		/// other straight gives Circle. A circular reference gives Circle only when refLine and
		/// refArc are both true. Every other combination, and any parabolic reference, gives
		/// Parabola.
		/// </summary>
		protected static SegmentType GetResultSegmentType(ISegment3D refSeg, ISegment2D srcSegXY, ISegment2D srcSegXZ)
		{
			SegmentType segmentType = SegmentType.Line;
			bool refLine = srcSegXY is LineSegment2D;
			bool refArc = srcSegXZ is LineSegment2D;

			switch (refSeg.SegmentType)
			{
				case SegmentType.Line:
					if (refLine)
					{
						if (refArc)
						{
							segmentType = SegmentType.Line;
						}
						else
						{
							if (srcSegXZ is CircularArcSegment2D)
							{
								segmentType = SegmentType.Circle;
							}
							else
							{
								segmentType = SegmentType.Parabola;
							}
						}
					}
					else
					{
						if (srcSegXY is CircularArcSegment2D)
						{
							if (refArc)
							{
								segmentType = SegmentType.Circle;
							}
							else
							{
								segmentType = SegmentType.Parabola;
							}
						}
						else
						{
							segmentType = SegmentType.Parabola;
						}
					}
					break;
				case SegmentType.Circle:
					if (refLine && refArc)
					{
						segmentType = SegmentType.Circle;
					}
					else
					{
						segmentType = SegmentType.Parabola;
					}
					break;
				case SegmentType.Parabola:
					segmentType = SegmentType.Parabola;
					break;
			}

			return segmentType;
		}

		/// <summary>
		/// Evaluates a polyline at x. It returns the segment index, or -1 with zeroed outputs when
		/// no segment is found. The y value is the segment's local value plus its start y; the
		/// tangent and curvature come at the matching relative position, and len is the length from
		/// the segment start up to x.
		/// </summary>
		private static int GetParamOnPointByX(IPolyLine2D polyline, double x, bool begin, bool segmentEnd, out Point p, out Vector v, out double curvature, out double len, double tolerance)
		{
			double localX = 0.0;
			int inx = GetSegmentInxByX(polyline, x, begin, segmentEnd, tolerance, out localX);
			if (inx < 0)
			{
				len = 0;
				curvature = 0;
				p = new Point(0, 0);
				v = new Vector(0, 0);
				return inx;
			}

			// The segment's start is the polyline start for the first segment, or the previous
			// segment's end.
			Point pStart = (Point)polyline.StartPoint;
			if (inx > 0)
			{
				pStart = (Point)polyline.Segments[inx - 1].EndPoint;
			}

			var lcy = polyline.Segments[inx].GetValueByX(ref pStart, localX, false, tolerance);
			p = new Point(x, lcy[0] + pStart.Y);

			var rp = polyline.Segments[inx].GetRelativePosition(ref pStart, localX, false, 0.0);
			v = polyline.Segments[inx].GetTangentOnSegment(ref pStart, rp[0]);
			len = polyline.Segments[inx].GetLength(ref pStart) * rp[0];
			curvature = polyline.Segments[inx].GetCurvature(ref pStart, rp[0]);

			return inx;
		}
		/// <summary>
		/// Get point by global parametr
		/// </summary>
		/// <param name="polyline"></param>
		/// <param name="x"></param>
		/// <returns></returns>
		private static int GetSegmentInxByX(IPolyLine2D polyline, double x, bool begin, bool segmentEnd, double tolerance, out double localX)
		{
			// Finds the segment for x. At an exact segment end, begin selects the next segment at
			// local 0, except on the last segment, and otherwise the ending segment at its full
			// width. With ends at 4 and 10, x = 4 gives index 1 with localX 0 when begin is true,
			// and index 0 with localX 4 when it is false.
			localX = 0.0;

			Point pStart = (Point)polyline.StartPoint;
			for (int i = 0; i < polyline.Segments.Count; i++)
			{
				if (polyline.Segments[i].EndPoint.X.IsEqual(x, tolerance))
				{
					if (begin)
					{
						if (i < polyline.Segments.Count - 1)
						{
							localX = 0.0;
							return i + 1;
						}
						else
						{
							localX = polyline.Segments[i].EndPoint.X - pStart.X;
							return i;
						}
					}
					else
					{
						localX = polyline.Segments[i].EndPoint.X - pStart.X;
						return i;
					}
				}

				// x lies within this segment's range, tolerance included.
				if (pStart.X.IsLesserOrEqual(x, tolerance) && polyline.Segments[i].EndPoint.X.IsGreaterOrEqual(x, tolerance))
				{
					///treat the distance from the point
					if (segmentEnd)
					{
						var dist = polyline.Segments[i].EndPoint.X - pStart.X;
						// Halfway x of the segment, used to decide which end x is nearer.
						var distEps = pStart.X + (dist / 2.0);

						if (begin)
						{
							// On the start side, x past the halfway point is snapped to the start
							// of the next segment.
							if (x.IsGreater(distEps, 1E-10))
							{
								if (i < polyline.Segments.Count - 1)
								{
									localX = 0.0;
									return i + 1;
								}
								else
								{
									localX = polyline.Segments[i].EndPoint.X - pStart.X;
									return i;
								}
							}
						}
						else
						{
							// On the end side, x before the halfway point is snapped to the end of
							// the previous segment, with its start recomputed.
							if (x.IsLesser(distEps, 1E-10))
							{
								if (i > 0)
								{
									i--;
									if (i == 0)
									{
										pStart = (Point)polyline.StartPoint;
									}
									else
									{
										pStart = (Point)polyline.Segments[i - 1].EndPoint;
									}
									localX = polyline.Segments[i].EndPoint.X - pStart.X;
									return i;
								}
								else
								{
									localX = 0.0;
									return i;
								}
							}
						}
					}

					// An ordinary interior x is measured from the segment start.
					localX = x - pStart.X;
					return i;
				}

				pStart = (Point)polyline.Segments[i].EndPoint;
			}

			// When x matched no segment and marks a segment end, the end of the last segment is
			// used instead of failing.
			if (segmentEnd)
			{
				var inx = polyline.Segments.Count - 1;

				if (inx == 0)
				{
					pStart = (Point)polyline.StartPoint;
				}
				else
				{
					pStart = (Point)polyline.Segments[inx - 1].EndPoint;
				}
				localX = polyline.Segments[inx].EndPoint.X - pStart.X;
				return inx;
			}

			return -1;
		}

		/// <summary>
		/// Collects the x of joints where adjacent segments meet with a tangent break, judged by a
		/// 2D cross product of their tangents beyond 1e-6.
		/// </summary>
		private static IList<double> GetPolyLinesEdges(IPolyLine2D polyline)
		{
			List<double> res = new List<double>();

			// A polyline without segments has no joints.
			if (!polyline.Segments.Any())
			{
				return res;
			}

			var pBefore = (Point)polyline.StartPoint;
			var segBefore = polyline.Segments[0];

			for (int i = 1; i < polyline.Segments.Count; i++)
			{
				var vecBefore = segBefore.GetTangentOnSegment(ref pBefore, 1);

				pBefore = (Point)segBefore.EndPoint;
				segBefore = polyline.Segments[i];
				var vecAfter = segBefore.GetTangentOnSegment(ref pBefore, 0);


				if (Vector.CrossProduct(vecBefore, vecAfter).IsEqual(0, 1E-6) == false)
				{
					res.Add(pBefore.X);
				}
			}

			return res;
		}
		#region older versions
		/// <summary>
		/// Generate line info
		/// </summary>
		[Obsolete("Old geometry")]
		protected void GenerateOld(ITendonCalculationData tendonCalculationData)
		{
			// Builds pieces straight from the final 3D geometry, tiling lines, arcs and parabolas.
			// Every piece gets the fixed vector (1, 0, 0) as both tangents.
			listLineInfo.Clear();

			IPolyLine3D refGeometry = tendonCalculationData.Geometry.FinalGeometry[0];

			//reverse
			if (tendonCalculationData.Indication == TendonIndication.B || tendonCalculationData.Indication == TendonIndication.BandA)
			{
				// For indication B or BandA the whole curve is reversed before tiling.
				refGeometry = GeomOperation.Reverse(refGeometry);
			}

			TotalLength = 0.0;
			TotalAngleChange = 0.0;

			LineInfo li;

			//initial normal
			Vector3D norm = new Vector3D(0, 0, 1);
			GeomOperation.GetNormal(refGeometry, ref norm);

			for (int i = 0; i < refGeometry.Count; i++)
			{
				ISegment3D seg = refGeometry[i];

				double len = 0.0;

				double curvature = 0.0;
				double radius = 0.0;
				double angle = 0.0;

				len = GeomOperation.GetLength(seg);

				// Zero-length segments are removed from the geometry itself. The index steps back
				// so the next segment, now at i, is not skipped.
				if (len.IsZero())
				{
					refGeometry.RemoveAt(i);
					i--;
					continue;
				}

				// The first piece is a zero-length marker at the first segment's start.
				if (listLineInfo.Any() == false)
				{
					li = new LineInfo(seg.StartPoint,
						seg.StartPoint,
						seg.StartPoint,
						new Vector3D(1, 0, 0),
						new Vector3D(1, 0, 0),
						SegmentType.Line,
						0.0,
						0.0, 0.0, TotalLength, TotalAngleChange);

					listLineInfo.Add(li);
				}

				if (seg.SegmentType == SegmentType.Line)
				{
					//estimated length of each tessellation of straight piece
					double estLen = 1 / (tendonCalculationData.UnintendedAngularChangePerUnit * 3);

					// A line shorter than the estimated tile length stays one piece. Otherwise it
					// is split into ceil(len / estLen) equal tiles; length 10 with estLen 4 gives
					// 3 tiles of about 3.33.
					if (estLen > len)
					{
						IPoint3D refPoint = null;
						GeomOperation.GetPointOnSegment(seg, 0.5, ref refPoint);

						li = new LineInfo(seg.StartPoint, refPoint, seg.EndPoint, new Vector3D(1, 0, 0), new Vector3D(1, 0, 0), seg.SegmentType, len, curvature, angle, TotalLength, TotalAngleChange);
						listLineInfo.Add(li);

						TotalLength += len;
					}
					else
					{
						double numTiles = System.Math.Ceiling(len / estLen);
						double lenTile = (len / numTiles);

						IPolyLine3D pl3d = new PolyLine3D();
						norm = GeomOperation.GetNormal(seg);
						GeomOperation.GetDividedSegments(seg, norm, lenTile, pl3d);

						int segCount = pl3d.Count;
						for (int itg = 0; itg < segCount; itg++)
						{
							ISegment3D segHelp = pl3d[itg];

							len = GeomOperation.GetLength(segHelp);

							IPoint3D refPoint = null;
							GeomOperation.GetPointOnSegment(segHelp, 0.5, ref refPoint);

							li = new LineInfo(segHelp.StartPoint, refPoint, segHelp.EndPoint, new Vector3D(1, 0, 0), new Vector3D(1, 0, 0), segHelp.SegmentType, len, curvature, angle, TotalLength, TotalAngleChange);
							listLineInfo.Add(li);


							TotalLength += len;
						}
					}
				}
				else if (seg.SegmentType == SegmentType.Circle)
				{
					angle = GeomOperation.GetArcAngle(seg as IArcSegment3D);

					radius = GeomOperation.GetRadius2(seg as IArcSegment3D, 1e-20);

					double maxTileAngle = 0.08726646259971647;

					// radLen is the arc length that spans the maximum tile angle at this radius.
					// Longer arcs are cut into ceil(len / radLen) equal tiles.
					double radLen = radius * maxTileAngle;

					if (radLen > len)
					{
						curvature = 1.0 / radius;

						li = new LineInfo(seg.StartPoint, (seg as IArcSegment3D).IntermedPoint, seg.EndPoint, new Vector3D(1, 0, 0), new Vector3D(1, 0, 0), seg.SegmentType, len, curvature, angle, TotalLength, TotalAngleChange);
						listLineInfo.Add(li);

						TotalLength += len;
						TotalAngleChange += angle;
					}
					else
					{
						double numTiles = System.Math.Ceiling(len / radLen);
						double lenTile = (len / numTiles);

						//parameteric (relative) length
						lenTile = lenTile / len;

						IPoint3D intermedPoint = null;
						IPoint3D endPoint = null;
						IPoint3D begPointArc = GeomOperation.Clone(seg.StartPoint);

						double t = lenTile;

						// Builds every tile but the last, each from the previous end through its
						// own middle. When t reaches 1 the loop ends, and the final tile up to 1
						// is built after it.
						while (t.IsLesser(1))
						{
							if (GeomOperation.GetPointOnSegment(seg, t - lenTile / 2.0, ref intermedPoint) && GeomOperation.GetPointOnSegment(seg, t, ref endPoint))
							{
								var helpArc = new ArcSegment3D(begPointArc, intermedPoint, endPoint);

								angle = GeomOperation.GetArcAngle(helpArc);

								len = GeomOperation.GetLength(helpArc);

								curvature = 1.0 / radius;

								li = new LineInfo(helpArc.StartPoint, helpArc.IntermedPoint, helpArc.EndPoint, new Vector3D(1, 0, 0), new Vector3D(1, 0, 0), helpArc.SegmentType, len, curvature, angle, TotalLength, TotalAngleChange);
								listLineInfo.Add(li);

								TotalLength += len;
								TotalAngleChange += angle;
							}

							begPointArc = GeomOperation.Clone(endPoint);

							t += lenTile;
						}

						if (GeomOperation.GetPointOnSegment(seg, 1 - lenTile / 2.0, ref intermedPoint) && GeomOperation.GetPointOnSegment(seg, 1, ref endPoint))
						{
							var helpArc = new ArcSegment3D(begPointArc, intermedPoint, endPoint);

							angle = GeomOperation.GetArcAngle(helpArc);

							len = GeomOperation.GetLength(helpArc);

							curvature = 1.0 / radius;

							li = new LineInfo(helpArc.StartPoint, helpArc.IntermedPoint, helpArc.EndPoint, new Vector3D(1, 0, 0), new Vector3D(1, 0, 0), helpArc.SegmentType, len, curvature, angle, TotalLength, TotalAngleChange);
							listLineInfo.Add(li);

							TotalLength += len;
							TotalAngleChange += angle;
						}
					}
				}
				else if (seg.SegmentType == SegmentType.Parabola)
				{
					double maxTileAngle = 0.08726646259971647;

					IList<double> relPos = new List<double>();
					GeomOperation.GetQuadraticSplineRelativePosition(seg as IArcSegment3D, maxTileAngle, ref relPos, 4);

					double totParabLen = len;

					double totAngle = GeomOperation.GetArcAngle(seg as IArcSegment3D);

					// The overall radius is |length / angle|, or 1e6 for a parabola without angle
					// change. It serves as the fallback radius for the tiles.
					double totRadius = GeomOperation.GetRadius2(seg as IArcSegment3D, 0.5, 1e-20);
					if (totAngle.IsZero(1E-9) == false)
					{
						totRadius = System.Math.Abs(totParabLen / totAngle);
					}
					else
					{
						totRadius = 1.0E+6;
					}

					var segTesc = relPos.Count;

					IPoint3D refPoint = null;
					IPoint3D endPoint = null;
					IPoint3D begPointHelpRefHelp = GeomOperation.Clone(seg.StartPoint);
					for (int itsTesc = 1; itsTesc < segTesc; itsTesc++)
					{
						if (GeomOperation.GetPointOnSegment(seg, relPos[itsTesc - 1] + (relPos[itsTesc] - relPos[itsTesc - 1]) / 2.0, ref refPoint) && GeomOperation.GetPointOnSegment(seg, relPos[itsTesc], ref endPoint))
						{
							var helpArc = new ParabolaSegment3D(begPointHelpRefHelp, refPoint, endPoint);

							angle = GeomOperation.GetArcAngle(helpArc);

							len = GeomOperation.GetLength(helpArc);

							radius = GeomOperation.GetRadius2(helpArc, 0.5, 1e-20);
							if (angle.IsZero(1E-9) == false)
							{
								radius = System.Math.Abs(len / angle);
							}
							else
							{
								radius = totRadius;
							}

							// Degenerate tiles take their share of the total length and angle by
							// relative span, together with the overall radius.
							if (angle.IsZero(1E-9) || len.IsZero(1E-9) || radius.IsZero(1E-9))
							{
								var moreHelpVal = relPos[itsTesc] - relPos[itsTesc - 1];
								len = totParabLen * moreHelpVal;
								angle = totAngle * moreHelpVal;
								radius = totRadius;
							}

							curvature = 1.0 / radius;

							li = new LineInfo(helpArc.StartPoint, helpArc.IntermedPoint, helpArc.EndPoint, new Vector3D(1, 0, 0), new Vector3D(1, 0, 0), helpArc.SegmentType, len, curvature, angle, TotalLength, TotalAngleChange);
							listLineInfo.Add(li);

							TotalLength += len;
							TotalAngleChange += angle;
						}

						// The next tile starts at this tile's end point.
						begPointHelpRefHelp = GeomOperation.Clone(endPoint);
					}
				}

				else
				{
					throw new NotSupportedException("Unspecified segment type");
				}

			}

			// Same local system choice as Generate2, with a default system at the origin when
			// there is only one piece.
			lcs = null;
			if (listLineInfo.Count > 1)
			{
				IPoint3D pBeginGS = listLineInfo[0].BeginPoint; //global system begin
				IPoint3D pEndGS = listLineInfo[listLineInfo.Count - 1].EndPoint; //global system end

				var directorVector = (GeomOperation.Subtract(pEndGS, pBeginGS)).Normalize;
				var refVecX = new Vector3D(1, 0, 0);

				var angle = GeomOperation.GetAngle(directorVector, refVecX);

				if (!GeomOperation.IsCollinear(directorVector, refVecX, 1E-10))
				{
					if (angle.IsZero(1E-10) == false)
					{
						var normalX = (directorVector * refVecX).Normalize;
						var normalY = (directorVector * normalX).Normalize;
						var coordinateSystem = new CoordSystemByVector(directorVector, normalY, normalX);
						lcs = coordinateSystem.GetCoordinateSystemMatrix(pBeginGS);
					}
					else
					{
						var zUpCS = new CoordSystemByZup();
						lcs = zUpCS.GetCoordinateSystemMatrix(pBeginGS, pEndGS);
					}
				}
				else
				{
					var zUpCS = new CoordSystemByZup();
					lcs = zUpCS.GetCoordinateSystemMatrix(pBeginGS, pEndGS);
				}
			}

			if (lcs == null)
			{
				CoordSystemByVector cs = new CoordSystemByVector();
				lcs = cs.GetCoordinateSystemMatrix(new Point3D(0, 0, 0));
			}

			IPoint3D prevEnd = null;
			foreach (LineInfo li2 in listLineInfo)
			{
				if (prevEnd == null)
				{
					li2.BeginPoint = lcs.TransformToLCS(li2.BeginPoint);
				}
				else
				{
					li2.BeginPoint = prevEnd;
				}
				li2.MidPoint = lcs.TransformToLCS(li2.MidPoint);
				li2.EndPoint = lcs.TransformToLCS(li2.EndPoint);

				prevEnd = li2.EndPoint;
			}
		}
		#endregion
	}
}
