using GALVENO.Geometry2D;
using GALVENO.Mathematics;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.StructModel.Libraries.Material.American
{
	/// <summary>
	/// Returns the reduction coefficient [-] from AISC,  AISC 360-22 Specifications for Structural Steel Buildings - ANSI/AISC 360-22, Appendix 4, Temperature Specific Strength Retention Factors (pg 17.1-273)
	/// </summary>
	public static class MatFireDegradAISC
    {
		/// <summary>
		/// Gets the reduction factor for steel strength and stiffness at elevated temperature according to AISC method. 
		/// </summary>
		/// <param name="temperature">Temperature </param>
		/// <param name="material">IMatSteel material</param>
		/// <param name="safetyFactor">Safety coefficient.</param>
		/// <returns>Temperature Curve 2D</returns>
		public static ITemperatureCurve2D GetSteelMaterialFireDegradAISC(double temperature, IMatSteel material, double safetyFactor)
		{
			//How to get input parameters
			double E0 = material.E;
			// Only E and fy feed the curve; the ultimate strength is derived as kuTheta times this
			// yield value, not read from fu.
			double f0 = material.fy;

			//Output: 4 reduction factors
			double kpTheta, kyTheta, kETheta, kuTheta;
			// kETheta is computed but not passed on, so the curve's elastic slope comes from E0
			// and the other factors only.
			GetSteelThermalStressStrainReductionFactorsAISC(temperature, out kpTheta, out kyTheta, out kETheta, out kuTheta);


			// The curve is stamped with the 20 degC reference temperature, not with the input
			// temperature.
			double referenceTemperature = Conversions.CentigradeToSystem(20);

			//Generation of points from coeficients and reduction factors. 
			ITemperatureCurve2D temperatureCurve2D = new TemperatureCurve2D(referenceTemperature, MatFireDegradECEN.GetSteelStressStrainPointsForDegradCurve(temperature, kpTheta, kyTheta, kuTheta, safetyFactor, E0, f0));

			return temperatureCurve2D;
		}
		/// <summary>
		/// Gets the thermal reduction factors for steel at elevated temperature according to AISC. 
		/// </summary>
		/// <param name="temperature">Temperature </param>
		/// <param name="kpTheta">The thermal reduction factor for stiffness at 0.01% proportional limit.</param>
		/// <param name="kyTheta">The thermal reduction factor for yield strength.</param>
		/// <param name="kuTheta">The thermal reduction factor for ultimate strength.</param>
		/// <param name="kETheta">The thermal reduction factor for slope of linear elastic range.</param>
		public static void GetSteelThermalStressStrainReductionFactorsAISC(double temperature, out double kpTheta, out double kyTheta, out double kETheta, out double kuTheta)
		{
			// The tables below are in degC, so the system temperature must be converted before
			// lookup.
			double temperatureCentigrade = Conversions.SystemToCentigrade(temperature);

			// Temperatures must stay ascending and every factor array must match this length of 13
			// entries.
			double[] temperatures = new double[] { 20.0, 93, 200, 320, 400, 430, 540, 650, 760, 870, 980, 1100, 1200 };  // degC

			double[] Kp = new double[] { 1, 1, 0.80, 0.58, 0.42, 0.40, 0.29, 0.13, 0.06, 0.04, 0.03, 0.01, 0 };
			// Ky and Ku are identical, so yield and ultimate strength fall together; at 540 degC
			// both are 0.66.
			double[] Ky = new double[] { 1, 1, 1.00, 1.00, 1.00, 0.94, 0.66, 0.35, 0.16, 0.07, 0.04, 0.02, 0 };
			double[] Ku = new double[] { 1, 1, 1.00, 1.00, 1.00, 0.94, 0.66, 0.35, 0.16, 0.07, 0.04, 0.02, 0 };
			double[] KE = new double[] { 1, 1, 0.90, 0.78, 0.70, 0.67, 0.49, 0.22, 0.11, 0.07, 0.05, 0.02, 0 };
			
			// Interpolation of the reduction factors.
			MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(temperatures, Kp, temperatureCentigrade, out kpTheta);
			// Between table points the factor is interpolated, e.g. 470 degC gives Ky = 0.94 -
			// 0.28*40/110 = 0.838 if linear.
			MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(temperatures, Ky, temperatureCentigrade, out kyTheta);
			MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(temperatures, Ku, temperatureCentigrade, out kuTheta);
			MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(temperatures, KE, temperatureCentigrade, out kETheta);
		}

		/// <summary>
		/// Gets the thermal reduction factors for bolts at elevated temperature according to AISC. 
		/// </summary>
		/// <param name="temperature">Temperature </param>
		/// <param name="kbTheta">The thermal reduction factor for bolt loss.</param>
		private static void GetBoltThermalReductionFactorAISC(double temperature, out double kbTheta)
		{
			// The bolt table uses its own temperature points (150, 480 degC) and reaches 0 at 1100
			// degC, unlike the steel table.
			double[] temperatures = new double[] { 20.0, 93, 150, 200, 320, 430, 480, 540, 650, 760, 870, 980, 1100 };  // degC
			double[] Kb = new double[] { 1, 0.970, 0.95, 0.93, 0.880, 0.710, 0.59, 0.42, 0.160, 0.080, 0.040, 0.01, 0 };
			
			// Expects degC; callers convert first, as GetBoltFireDegradAISC does.
			MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(temperatures, Kb, temperature, out kbTheta);
		}
		
		
		/// <summary>
		/// Gets the reduction factor for bolt strength and stiffness at elevated temperature according to AISC method. 
		/// </summary>
		/// <param name="temperature">Temperature </param>
		/// <returns>Reduction factor</returns>
		public static double GetBoltFireDegradAISC(double temperature)
		{
			//How to get input parameters
			double temperatureCentigrade = Conversions.SystemToCentigrade(temperature);

			// At 93 degC this returns 0.97, so bolts lose strength earlier than steel yield.
			GetBoltThermalReductionFactorAISC(temperatureCentigrade, out double kbTheta);

			return kbTheta;
		}
	}
}
