using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Interval along a parent with start and end in absolute lengths or in fractions of a total.
	/// </summary>
	public class RebarPatternBase : ElementBase, IRebarPatternBase
	{
		public RebarPatternBase()
		{
		}

		/// <summary>
		/// Creates a deep-clone of this object.
		/// </summary>
		/// <param name="source">Source object.</param>
		public RebarPatternBase(RebarPatternBase source)
		{
			this.relative = source.relative;
			this.startPosition = source.startPosition;
			this.endPosition = source.endPosition;
		}

		/// <summary>
		/// Creates a new instance of the RebarPattern class.
		/// </summary>
		/// <param name="_relative">If true the values for "Start" and "End" is in relative coordinate.</param>
		/// <param name="_startPosition">Start position of the interval.</param>
		/// <param name="_endPosition">End position of the interval.</param>
		public RebarPatternBase(bool _relative, double _startPosition, double _endPosition)
		{
			this.relative = _relative;
			this.startPosition = _startPosition;
			this.endPosition = _endPosition;
		}

		/// <summary>
		/// Gets or sets the value that determines how positions Start and End are evaluated.
		/// If true the value for "Start" and "End" is in relative coordinate. This value helps to recalculate the Start and End value automatically in case of different sizes of beam or column.
		/// </summary>
		/// <value>
		/// True if Relative is a relative coordinate otherwise false.
		/// </value>
		public bool Relative
		{
			get { return this.relative; }
			set
			{
				if (this.relative != value)
				{
					this.relative = value;
					this.Modify();
				}
			}
		}

		/// <summary>
		/// Gets or sets the start position of the interval.
		/// </summary>
		/// <value>
		/// The start position.
		/// </value>
		public double StartPosition
		{
			get { return this.startPosition; }
			set
			{
				this.startPosition = value;
				this.Modify();
			}
		}

		/// <summary>
		/// Gets or sets the end position of the interval.
		/// </summary>
		/// <value>
		/// The end position.
		/// </value>
		public double EndPosition
		{
			get { return this.endPosition; }
			set
			{
				this.endPosition = value;
				this.Modify();
			}
		}

		/// <summary>
		/// Recalculates the start and the end position of the interval to (0;1).
		/// </summary>
		/// <param name="totalValue"></param>
		public void SetRelative(double totalValue)
		{
			if (!this.relative)
			{
				// Converts only when the flag changes, so calling twice does not divide twice;
				// Modify is not called here.
				this.relative = true;

				if (GALVENO.Extension.IsZero(totalValue, 0.000000001))
				{
					// A total of about zero collapses the interval to 0..0 instead of dividing by
					// zero.
					this.startPosition = 0;
					this.endPosition = 0;
				}
				else
				{
					// Start 1.5 and end 4.5 with total 6 become 0.25 and 0.75.
					this.startPosition = this.startPosition / totalValue;
					this.endPosition = this.endPosition / totalValue;
				}
			}
		}

		/// <summary>
		/// Recalculates the start and the end position of the interval to (0;total value).
		/// </summary>
		/// <param name="totalValue"></param>
		public void SetAbsolute(double totalValue)
		{
			if (this.relative)
			{
				this.relative = false;

				// Converts only when relative; a total of about zero resets both ends to 0.
				if (GALVENO.Extension.IsZero(totalValue, 0.000000001))
				{
					this.startPosition = 0;
					this.endPosition = 0;
				}
				else
				{
					// 0.25 and 0.75 with total 6 become 1.5 and 4.5.
					this.startPosition = this.startPosition * totalValue;
					this.endPosition = this.endPosition * totalValue;
				}
			}
		}

		/// <summary>
		/// Sets the values so that beginPosition would have a lower value than endPosition
		/// </summary>
		public void SetIncreasing()
		{
			// Equal ends are not swapped; Swap does not mark the element modified.
			if (this.startPosition > this.endPosition)
			{
				this.Swap();
			}
		}

		/// <summary>
		/// Swaps the values of endPosition and beginPosition.
		/// </summary>
		public void Swap()
		{
			double buffer = this.endPosition;
			this.endPosition = this.startPosition;
			this.startPosition = buffer;
		}

		/// <summary>
		/// Determines whether a value fits the interval.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public bool IsWithin(double value)
		{
			// Both ends are inclusive and the check works right only when start is not above end.
			return value >= this.startPosition && value <= this.endPosition;
		}

		private bool relative;
		private double startPosition;
		private double endPosition;
	}
}
