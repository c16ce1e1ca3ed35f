using System;
using CI.Extension;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// Relaxation table for AUS defined by code.
	/// </summary>
	public class RelaxationTableByCodeAUS : RelaxationTable, IRelaxationTableAUS
	{
		#region Constructors

		public RelaxationTableByCodeAUS() {}

		public RelaxationTableByCodeAUS(IMatPrestressSteel material) : base(material) { }

		#endregion

		#region Properties

		/// <summary>
		/// Always follows the material: writes are ignored, and a missing material reads as Low.
		/// </summary>
		[XmlIgnore]
		public RelaxationClassTypeAUS RelaxationClass
		{
			get
			{
				if (Material == null)
					return RelaxationClassTypeAUS.Low;
				return (Material as IMatPrestressingAUS).RelaxationClass;
			}
			set { }
		}

		[XmlIgnore]
		public double Rho1000
		{
			get
			{
				double rho1000, tmp1, tmp2;
				GetRelaxationParams(out rho1000, out tmp1, out tmp2);
				// The code values are percentages; for example, Low gives 2.5 / 100 = 0.025.
				return rho1000 / 100.0;
			}
			set { }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Calculate result of the test of relaxation.
		/// </summary>
		/// <param name="stress">Stress in element.</param>
		/// <returns>Result of the test of relaxation.</returns>
		protected override double GetFinalRelaxation(double stress)
		{
			if (Material == null)
				return 0.0;

			double fpy = Material.RelaxationComparativeStrength();
			double ratio = stress / fpy;
			// The stress/strength ratio is clamped to 0..1, so stresses above the comparative
			// strength relax as if the ratio were 1.0.
			if (ratio.IsGreater(1.0, 1.0E-10))
				ratio = 1.0;
			if (ratio.IsLesser(0.0, 1.0E-10))
				ratio = 0.0;

			return CalculateFinalRelaxataion(ratio) * stress;
		}

		/// <summary>
		/// Calculate relative decrease in stress in time of activity.
		/// </summary>
		/// <param name="stress">Stress in element.</param>
		/// <param name="deltat">Time of activity.</param>
		/// <returns>Relative decrease in stress in time of activity.</returns>
		protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
		{
			if (Material == null)
				return 0.0;

			double fpy = Material.RelaxationComparativeStrength();
			double ratio = stress / fpy;

			// Above 1 the full final relaxation counts as reached at once, rather than clamping
			// the ratio.
			if (ratio.IsGreater(1.0, 1.0E-10))
				return 1.0;
			if (ratio.IsLesser(0.0, 1.0E-10))
				ratio = 0.0;

			return CalculateRelativeDecreaseOfStress(ratio, deltat);
		}

		#endregion

		#region Class methods

		internal void GetRelaxationParams(out double rho1000, out double k1, out double k2)
		{
			//					0			1			2					3
			double[] p100s = {  8.0,		2.5,		4.00,				6.00};
			double[] k1s = {	5.39,		0.66,		1.98,				1.98};
			double[] k2s = {	6.7,		9.1,		8.0,				8.0	};
			int i;
			// Without a material the class falls back to Low, as in RelaxationClass. Any class not
			// listed uses the index-2 parameters.
			switch (RelaxationClass)
			{
				case  RelaxationClassTypeAUS.Low:
					i = 1;
					break;	
				case RelaxationClassTypeAUS.Normal:
					i = 0;
					break;
				case RelaxationClassTypeAUS.Stabilised:
					// Stabilised with a diameter above 0.015 uses 4.0, otherwise 6.0. k1 and k2
					// are the same for both.
					if ((Material != null) && (Material.Diameter.IsGreater(0.015, 1.0E-6)))
						i = 2;
					else
						i = 3;
					break;		
				default:
					i = 2;
					break;
			}				
			rho1000 = p100s[i] ;
			k1 = k1s[i];
			k2 = k2s[i];
		}

		internal double CalculateFinalRelaxataion(double ratio)
		{	
			double r1000, k1, k2;

			// A zero ratio returns 0 directly, because the formula does not give zero there.
			if(ratio.IsZero())
				return 0;
			
			// konstanty v exp
			GetRelaxationParams(out r1000, out k1, out k2);

			// Normal at ratio 1: 5.39 * 8.0 * e^6.7 * 1 * 1E-5 ≈ 0.35.
			return k1 * r1000 * Math.Exp(k2 * ratio) * Math.Pow(500.0, 0.75 * (1.0 - ratio)) * 1E-5;
		}

		internal static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
		{
			double conspart;

			if (ratio.IsZero() || deltat.IsZero())
				return 0;

			conspart = 1.0;
			// deltat / 3600 is compared with 500000, and beyond that the factor stays 1. For
			// example, 5E4 * 3600 at ratio 0.7 gives 0.1^0.225 ≈ 0.60.
			if ((deltat / 3600.0 - 500000.0).IsLesser(1.0, 1.0))
				conspart = Math.Pow(deltat / 3600.0 / 500000.0, 0.75 * (1.0 - ratio));
			return conspart;
		}

		#endregion
	}
}
