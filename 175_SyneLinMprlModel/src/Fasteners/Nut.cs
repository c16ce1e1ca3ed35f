/*
 * Plain data holder for a nut's internal and external diameters, thickness and diameter, each kept
 * in its own backing field without checks. The constructor tags the instance as FastenerType.Nut.
 */
namespace SyneLin.MprlModel.Fasteners
{
	public class Nut : MprlFastener, INut
	{
		private double internalDiameter;
		private double externalDiameter;
		private double thickness;
		/// <summary>
		/// This field is stored apart from internalDiameter, and no setter keeps the two in step.
		/// </summary>
		private double diameter;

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

		public Nut()
			: base()
		{
			TypeOfFastener = FastenerType.Nut;
		}
	}
}
