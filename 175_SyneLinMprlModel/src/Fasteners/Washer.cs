/*
 * Plain data holder for a washer's internal and external diameters and its thickness. The
 * constructor tags the instance as FastenerType.Washer so that code holding only the base type can
 * identify it.
 */
namespace SyneLin.MprlModel.Fasteners
{
	public class Washer : MprlFastener, IWasher
	{
		private double internalDiameter;
		private double externalDiameter;
		private double thickness;

		public double InternalDiameter
		{
			get
			{
				return internalDiameter;
			}
			set
			{
				internalDiameter = value;
			}
		}

		public double ExternalDiameter
		{
			get
			{
				return externalDiameter;
			}
			set
			{
				externalDiameter = value;
			}
		}

		public double Thickness
		{
			get
			{
				return thickness;
			}
			set
			{
				thickness = value;
			}
		}

		public Washer()
			: base()
		{
			TypeOfFastener = FastenerType.Washer;
		}
	}
}
