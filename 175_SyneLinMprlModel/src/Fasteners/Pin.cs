/*
 * Plain data holder for a pin's diameter, hole diameter, optional cap and overlap. The constructor
 * tags the instance as FastenerType.Pin.
 */
namespace SyneLin.MprlModel.Fasteners
{
	public class Pin : MprlFastener, IPin
	{
		private double diameter;
		/// <summary>
		/// Kept separately from diameter, and no check makes it larger.
		/// </summary>
		private double holeDiameter;
		/// <summary>
		/// The cap sizes are stored whether or not this flag is set, and nothing here clears them
		/// when the flag is false.
		/// </summary>
		private bool hasPinCap;
		private double pinCapDiameter;
		private double pinCapThickness;
		private double pinOverlap;

		public double Diameter
		{
			get
			{
				return diameter;
			}
			set
			{
				diameter = value;
			}
		}

		public double HoleDiameter
		{
			get
			{
				return holeDiameter;
			}
			set
			{
				holeDiameter = value;
			}
		}

		public bool HasPinCap
		{
			get
			{
				return hasPinCap;
			}
			set
			{
				hasPinCap = value;
			}
		}

		public double PinCapDiameter
		{
			get
			{
				return pinCapDiameter;
			}
			set
			{
				pinCapDiameter = value;
			}
		}

		public double PinCapThickness
		{
			get
			{
				return pinCapThickness;
			}
			set
			{
				pinCapThickness = value;
			}
		}

		public double PinOverlap
		{
			get
			{
				return pinOverlap;
			}
			set
			{
				pinOverlap = value;
			}
		}

		public Pin()
			: base()
		{
			TypeOfFastener = FastenerType.Pin;
		}
	}
}
