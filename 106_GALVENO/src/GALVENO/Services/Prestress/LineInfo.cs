/*
 * Describes one straight or curved tendon segment. Each segment holds its points, the global
 * points and end vectors, its length, curvature and angle change, and the cumulative length and
 * angle at its begin that the loss calculations interpolate from. Each segment also owns a
 * ShortTermLosses record, created on first use and filled by UpdateSTL with the segment's end
 * point and position. Reverse flips the direction of the points and vectors but leaves every
 * length and angle value as it was.
 */
using System;
using System.Text.Json;
using GALVENO.Common.Prestress;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

namespace GALVENO.Services.Prestress
{
	internal class LineInfo
	{
		Lazy<ShortTermLosses> shortTermLosses;
		#region Constructor
		public LineInfo(
			IPoint3D beginPoint,
			IPoint3D midPoint,
			IPoint3D endPoint,
			Vector3D beginVector,
			Vector3D endVector,
			SegmentType type,
			double length,
			double curvature,
			double angleChange,
			double totalLengthBegin,
			double totalAngleChangeBegin)
		{
			BeginPoint = beginPoint;
			MidPoint = midPoint;
			EndPoint = endPoint;

			// The global points are set through GeomOperation.Clone of the given points, while the
			// begin, mid and end points keep the references passed in.
			GlobalBeginPoint = GeomOperation.Clone(beginPoint);
			GlobalMidPoint = GeomOperation.Clone(midPoint);
			GlobalEndPoint = GeomOperation.Clone(endPoint);

			GlobalBeginVector = beginVector;
			GlobalEndVector = endVector;

			Type = type;
			Length = length;
			Curvature = curvature;
			AngleChange = angleChange;
			TotalLengthBegin = totalLengthBegin;
			TotalAngleChangeBegin = totalAngleChangeBegin;
			ElementId = 0;
			// The record is created only on first access, each time with a fresh TendonPoint3D.
			shortTermLosses = new Lazy<ShortTermLosses>(() => { return new ShortTermLosses() { Point = new TendonPoint3D() }; });
		}
		#endregion

		#region Properties
		public IPoint3D BeginPoint
		{
			get; set;
		}

		public IPoint3D MidPoint
		{
			get; set;
		}

		public IPoint3D EndPoint
		{
			get; set;
		}

		public IPoint3D GlobalBeginPoint
		{
			get; set;
		}

		public IPoint3D GlobalMidPoint
		{
			get; set;
		}

		public IPoint3D GlobalEndPoint
		{
			get; set;
		}
		public Vector3D GlobalBeginVector
		{
			get; set;
		}

		public Vector3D GlobalEndVector
		{
			get; set;
		}
		public SegmentType Type
		{
			get; set;
		}

		public double Length
		{
			get; set;
		}

		public double Curvature
		{
			get; set;
		}

		public double AngleChange
		{
			get; set;
		}

		public double TotalLengthBegin
		{
			get; set;
		}

		public double TotalAngleChangeBegin
		{
			get; set;
		}

		public int ElementId
		{
			get; set;
		}

		public ShortTermLosses ShortTermLosses { get { return shortTermLosses.Value; } }
		#endregion

		#region Public Methods
		public LineInfo Clone()
		{
			// The copy shares the begin, mid and end point references with this segment, while its
			// global points are recloned from this segment's global points, which may differ after
			// Reverse. Both records are touched by Copy, so both are created if missing.
			LineInfo result = new LineInfo(
				BeginPoint,
				MidPoint,
				EndPoint,
				GlobalBeginVector,
				GlobalEndVector,
				Type,
				Length,
				Curvature,
				AngleChange,
				TotalLengthBegin,
				TotalAngleChangeBegin);

			result.ElementId = ElementId;

			result.GlobalBeginPoint = GeomOperation.Clone(GlobalBeginPoint);
			result.GlobalMidPoint = GeomOperation.Clone(GlobalMidPoint);
			result.GlobalEndPoint = GeomOperation.Clone(GlobalEndPoint);

			ShortTermLossesOperation.Copy(ShortTermLosses, result.ShortTermLosses);

			return result;
		}

		public void GetPartialValues(
			double rel,
			out double length,
			out double angleChange)
		{
			// Values scale linearly: a relative position of 0.25 on a segment 8 long with an angle
			// of 0.2 gives 2 and 0.05.
			length = rel * Length;
			angleChange = rel * AngleChange;
		}

		public double TotalLengthEnd()
		{
			return TotalLengthBegin + Length;
		}

		/// <summary>
		/// Both directions take GlobalEndPoint. Reverse negates the vector and measures the
		/// position from the other end, so on a 30 m tendon, a segment from 5 to 10 reports 10
		/// forward and 20 reversed.
		/// </summary>
		public void UpdateSTL(bool reverse, double totLength)
		{
			TendonPoint3D Pt3D = new TendonPoint3D();
			if (reverse)
			{
				Pt3D.Point = new Point3D(GlobalEndPoint);
				Pt3D.Vector = -GlobalEndVector;
				Pt3D.Position = totLength - TotalLengthEnd();
			}
			else
			{
				Pt3D.Point = new Point3D(GlobalEndPoint);
				Pt3D.Vector = GlobalEndVector;
				Pt3D.Position = TotalLengthEnd();
			}
			ShortTermLosses.Point = Pt3D;
			ShortTermLosses.ElementId = ElementId;
		}

		public void Reverse()
		{
			var pointTemp = BeginPoint;
			BeginPoint = EndPoint;
			EndPoint = pointTemp;

			pointTemp = GlobalBeginPoint;
			GlobalBeginPoint = GlobalEndPoint;
			GlobalEndPoint = pointTemp;

			// The vectors are swapped and negated so they point along the new direction, while
			// TotalLengthBegin, TotalAngleChangeBegin and MidPoint stay unchanged.
			Vector3D beforeVector = GlobalBeginVector;
			GlobalBeginVector = -GlobalEndVector;
			GlobalEndVector = -beforeVector;
		}
		#endregion
	}
}
