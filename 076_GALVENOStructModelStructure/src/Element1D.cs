using System;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// 1D element of a member. Eccentricities are given at both ends in the local system of the
	/// element and change linearly between them.
	/// </summary>
	[IdeaAddToXML]
	public class Element1D : ElementWithAttributes, IElement1D
	{
		private ISegment3D lineSegment;
		private ICrossSection crossSectionBegin;
		private ICrossSection crossSectionEnd;
		private double eccentricityBeginX, eccentricityBeginY, eccentricityBeginZ;
		private double eccentricityEndX, eccentricityEndY, eccentricityEndZ;
		private double rotationRx;

		public Element1D()
		{
		}

		public ISegment3D LineSegment
		{
			get { return lineSegment; }
			set { if (lineSegment != value) { lineSegment = value; Modify(); OnPropertyChanged(nameof(LineSegment)); } }
		}

		public ICrossSection CrossSectionBegin
		{
			get { return crossSectionBegin; }
			set { if (crossSectionBegin != value) { crossSectionBegin = value; Modify(); OnPropertyChanged(nameof(CrossSectionBegin)); } }
		}

		/// <summary>
		/// Cross-section at the end; the begin one when none is set (a prismatic element).
		/// </summary>
		public ICrossSection CrossSectionEnd
		{
			get { return crossSectionEnd ?? crossSectionBegin; }
			set { if (crossSectionEnd != value) { crossSectionEnd = value; Modify(); OnPropertyChanged(nameof(CrossSectionEnd)); } }
		}

		public double EccentricityBeginX { get { return eccentricityBeginX; } set { SetValue(ref eccentricityBeginX, value, nameof(EccentricityBeginX)); } }
		public double EccentricityBeginY { get { return eccentricityBeginY; } set { SetValue(ref eccentricityBeginY, value, nameof(EccentricityBeginY)); } }
		public double EccentricityBeginZ { get { return eccentricityBeginZ; } set { SetValue(ref eccentricityBeginZ, value, nameof(EccentricityBeginZ)); } }
		public double EccentricityEndX { get { return eccentricityEndX; } set { SetValue(ref eccentricityEndX, value, nameof(EccentricityEndX)); } }
		public double EccentricityEndY { get { return eccentricityEndY; } set { SetValue(ref eccentricityEndY, value, nameof(EccentricityEndY)); } }
		public double EccentricityEndZ { get { return eccentricityEndZ; } set { SetValue(ref eccentricityEndZ, value, nameof(EccentricityEndZ)); } }

		/// <summary>
		/// Rotation of the element about its axis, in radians.
		/// </summary>
		public double RotationRx { get { return rotationRx; } set { SetValue(ref rotationRx, value, nameof(RotationRx)); } }

		/// <summary>
		/// True when an end has an eccentricity (larger than 1e-10 in any direction).
		/// </summary>
		public bool HasEccentricity
		{
			get
			{
				const double tol = 1e-10;
				return Math.Abs(eccentricityBeginX) > tol || Math.Abs(eccentricityBeginY) > tol || Math.Abs(eccentricityBeginZ) > tol
					|| Math.Abs(eccentricityEndX) > tol || Math.Abs(eccentricityEndY) > tol || Math.Abs(eccentricityEndZ) > tol;
			}
		}

		public double GetEccentricityX(double relativePosition)
		{
			return eccentricityBeginX + (eccentricityEndX - eccentricityBeginX) * relativePosition;
		}

		public double GetEccentricityY(double relativePosition)
		{
			return eccentricityBeginY + (eccentricityEndY - eccentricityBeginY) * relativePosition;
		}

		public double GetEccentricityZ(double relativePosition)
		{
			return eccentricityBeginZ + (eccentricityEndZ - eccentricityBeginZ) * relativePosition;
		}

		/// <summary>
		/// Local system of the element at a relative position of its segment: the segment's own
		/// system turned by RotationRx about its X axis.
		/// </summary>
		public IMatrix44 GetLcsOnPosition(double relativePosition)
		{
			IMatrix44 lcs = GeomOperation.GetTransformation(lineSegment, relativePosition);
			if (rotationRx != 0)
			{
				lcs.Rotate(rotationRx, lcs.AxisX);
			}
			return lcs;
		}

		/// <summary>
		/// Local system of the element at a relative position of its segment: the segment's own
		/// system, not turned by RotationRx.
		/// </summary>
		public IMatrix44 GetLcsOnPositionNoRotation(double relativePosition)
		{
			return GeomOperation.GetTransformation(lineSegment, relativePosition);
		}

		private void SetValue(ref double field, double value, string propertyName)
		{
			if (field != value)
			{
				field = value;
				Modify();
				OnPropertyChanged(propertyName);
			}
		}
	}
}
