using System;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon source geometry given directly by its two views: the plan (ProjectionXY, y of x)
	/// and the elevation (ProjectionXZ, z of x), x running along the reference curve. The
	/// tendons of a pretensioned group get one each. The tangent check asks that both views run
	/// forward along x all the way (each view is a function of x); it can be left out.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonSourceGeometry2DProjection : TendonSourceGeometryBase, ITendonSourceGeometryBlanketedLength
	{
		private IPolyLine2D projectionXY;
		private IPolyLine2D projectionXZ;
		private double blanketedLengthBegin;
		private double blanketedLengthEnd;
		private bool disableTangentCheck;

		public TendonSourceGeometry2DProjection()
			: this(false)
		{
		}

		public TendonSourceGeometry2DProjection(bool disableTangentCheck)
		{
			this.disableTangentCheck = disableTangentCheck;
		}

		public IPolyLine2D ProjectionXY
		{
			get { return projectionXY; }
			set
			{
				projectionXY = value;
				Modify();
				NotifyPropertyChanged("ProjectionXY");
			}
		}

		public IPolyLine2D ProjectionXZ
		{
			get { return projectionXZ; }
			set
			{
				projectionXZ = value;
				Modify();
				NotifyPropertyChanged("ProjectionXZ");
			}
		}

		public double BlanketedLengthBegin
		{
			get { return blanketedLengthBegin; }
			set
			{
				if (blanketedLengthBegin != value)
				{
					blanketedLengthBegin = value;
					Modify();
					NotifyPropertyChanged("BlanketedLengthBegin");
				}
			}
		}

		public double BlanketedLengthEnd
		{
			get { return blanketedLengthEnd; }
			set
			{
				if (blanketedLengthEnd != value)
				{
					blanketedLengthEnd = value;
					Modify();
					NotifyPropertyChanged("BlanketedLengthEnd");
				}
			}
		}

		/// <summary>
		/// The 3D curve of the two views (worked out anew on each read: the views may be edited in
		/// place); null when they are not valid.
		/// </summary>
		public IPolyLine3D SourceCurve
		{
			get { return IsValid ? TendonGeometryOperation.Merge2DProjection(projectionXY, projectionXZ, TendonGeometryOperation.DefaultAngleStep) : null; }
		}

		public IPolyLine2D CurveXY => projectionXY;

		public IPolyLine2D CurveXZ => projectionXZ;

		public bool IsValid
		{
			get
			{
				return projectionXY != null && projectionXZ != null && projectionXY.Segments.Count > 0 && projectionXZ.Segments.Count > 0
					&& (disableTangentCheck || (RunsForward(projectionXY) && RunsForward(projectionXZ)));
			}
		}

		public void CopyTo(ITendonSourceGeometry to, ITendonReferenceGeometry referenceGeometry)
		{
			if (!(to is TendonSourceGeometry2DProjection target))
			{
				return;
			}

			target.disableTangentCheck = disableTangentCheck;
			target.ProjectionXY = projectionXY == null ? null : new PolyLine2D(projectionXY);
			target.ProjectionXZ = projectionXZ == null ? null : new PolyLine2D(projectionXZ);
			target.BlanketedLengthBegin = blanketedLengthBegin;
			target.BlanketedLengthEnd = blanketedLengthEnd;
		}

		public IPoint3D GetPointOnPosition(double position)
		{
			return IsValid ? GetPointOnPositionBase(position, projectionXY, projectionXZ) : null;
		}

		/// <summary>
		/// True when the tangent of every segment points forward along x at its start, middle and
		/// end.
		/// </summary>
		private static bool RunsForward(IPolyLine2D curve)
		{
			Point start = curve.StartPoint;
			foreach (ISegment2D segment in curve.Segments)
			{
				foreach (double t in new[] { 0, 0.5, 1 })
				{
					if (segment.GetTangentOnSegment(ref start, t).X <= 1e-9)
					{
						return false;
					}
				}

				start = segment.EndPoint;
			}

			return true;
		}
	}
}
