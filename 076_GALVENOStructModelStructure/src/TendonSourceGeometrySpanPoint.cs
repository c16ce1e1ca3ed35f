using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A span point with a straight part of the tendon at it (0: none).
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonSourceGeometrySpanPoint : TendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPoint
	{
		private double straightLength;

		public double StraightLength
		{
			get { return straightLength; }
			set
			{
				if (straightLength != value)
				{
					straightLength = value;
					Modify();
					OnPropertyChanged("StraightLength");
				}
			}
		}

		protected override void CopyTo(ITendonSourceGeometrySpanPointBase to)
		{
			base.CopyTo(to);
			if (to is ITendonSourceGeometrySpanPoint point)
			{
				point.StraightLength = StraightLength;
			}
		}
	}

	/// <summary>
	/// A span point at a horizontal distance: a relative distance is a fraction of the span length
	/// (0.5 from the start is the middle of the span).
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonSourceGeometrySpanPointHorizontalLength : TendonSourceGeometrySpanPoint, ITendonSourceGeometrySpanPointHorizontalLength
	{
		private HorizontalDistanceFrom horizontalDistance;
		private double horizontalDistanceValue;
		private bool relative;
		private double length;

		/// <summary>
		/// Half of the span from its start, relative.
		/// </summary>
		public TendonSourceGeometrySpanPointHorizontalLength()
			: this(HorizontalDistanceFrom.StartPoint, 0.5)
		{
		}

		/// <summary>
		/// A relative distance from the given place.
		/// </summary>
		public TendonSourceGeometrySpanPointHorizontalLength(HorizontalDistanceFrom from, double value)
		{
			horizontalDistance = from;
			horizontalDistanceValue = value;
			relative = true;
		}

		public HorizontalDistanceFrom HorizontalDistance
		{
			get { return horizontalDistance; }
			set
			{
				if (horizontalDistance != value)
				{
					horizontalDistance = value;
					Modify();
					OnPropertyChanged("HorizontalDistance");
				}
			}
		}

		public double HorizontalDistanceValue
		{
			get { return horizontalDistanceValue; }
			set
			{
				if (horizontalDistanceValue != value)
				{
					horizontalDistanceValue = value;
					Modify();
					OnPropertyChanged("HorizontalDistanceValue");
				}
			}
		}

		public bool Relative
		{
			get { return relative; }
			set
			{
				if (relative != value)
				{
					relative = value;
					Modify();
					OnPropertyChanged("Relative");
				}
			}
		}

		public double Length
		{
			get { return length; }
			set
			{
				if (length != value)
				{
					length = value;
					Modify();
					OnPropertyChanged("Length");
				}
			}
		}

		protected override void CopyTo(ITendonSourceGeometrySpanPointBase to)
		{
			base.CopyTo(to);
			if (to is ITendonSourceGeometrySpanPointHorizontalLength point)
			{
				point.HorizontalDistance = HorizontalDistance;
				point.HorizontalDistanceValue = HorizontalDistanceValue;
				point.Relative = Relative;
				point.Length = Length;
			}
		}
	}

	/// <summary>
	/// A span point where the tendon turns with at least MinRadius.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonSourceGeometrySpanPointRadius : TendonSourceGeometrySpanPoint, ITendonSourceGeometrySpanPointRadius
	{
		private double minRadius;
		private double straightLengthLeft;
		private double straightLengthRight;

		public double MinRadius
		{
			get { return minRadius; }
			set
			{
				if (minRadius != value)
				{
					minRadius = value;
					Modify();
					OnPropertyChanged("MinRadius");
				}
			}
		}

		public double StraightLengthLeft
		{
			get { return straightLengthLeft; }
			set
			{
				if (straightLengthLeft != value)
				{
					straightLengthLeft = value;
					Modify();
					OnPropertyChanged("StraightLengthLeft");
				}
			}
		}

		public double StraightLengthRight
		{
			get { return straightLengthRight; }
			set
			{
				if (straightLengthRight != value)
				{
					straightLengthRight = value;
					Modify();
					OnPropertyChanged("StraightLengthRight");
				}
			}
		}

		protected override void CopyTo(ITendonSourceGeometrySpanPointBase to)
		{
			base.CopyTo(to);
			if (to is ITendonSourceGeometrySpanPointRadius point)
			{
				point.MinRadius = MinRadius;
				point.StraightLengthLeft = StraightLengthLeft;
				point.StraightLengthRight = StraightLengthRight;
			}
		}
	}
}
