/*
 * Plain data holder for one bolt's sizes and section areas, each kept in its own backing field
 * with no checks or conversion. The constructor tags the instance as FastenerType.Bolt through the
 * MprlFastener base, so code that holds only the base type can tell which kind of fastener it has.
 */
namespace SyneLin.MprlModel.Fasteners
{
	public class Bolt : MprlFastener, IBolt
	{
		private double diameter;
		private double boreHole;
		private double boltKeyDiameter;
		private double headDiameter;
		private double diagonalHeadDiameter;
		private double headHeight;
		/// <summary>
		/// GrossCssArea and TensileStressArea are stored as given; nothing here derives them from
		/// Diameter.
		/// </summary>
		private double grossCssArea;
		private double tensileStressArea;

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

		public double BoreHole
		{
			get
			{
				return boreHole;
			}
			set
			{
				boreHole = value;
			}
		}

		public double BoltKeyDiameter
		{
			get
			{
				return boltKeyDiameter;
			}
			set
			{
				boltKeyDiameter = value;
			}
		}

		public double HeadDiameter
		{
			get
			{
				return headDiameter;
			}
			set
			{
				headDiameter = value;
			}
		}

		public double DiagonalHeadDiameter
		{
			get
			{
				return diagonalHeadDiameter;
			}
			set
			{
				diagonalHeadDiameter = value;
			}
		}

		public double HeadHeight
		{
			get
			{
				return headHeight;
			}
			set
			{
				headHeight = value;
			}
		}

		public double GrossCssArea
		{
			get
			{
				return grossCssArea;
			}
			set
			{
				grossCssArea = value;
			}
		}

		public double TensileStressArea
		{
			get
			{
				return tensileStressArea;
			}
			set
			{
				tensileStressArea = value;
			}
		}

		public Bolt()
			: base()
		{
			TypeOfFastener = FastenerType.Bolt;
		}
	}
}
