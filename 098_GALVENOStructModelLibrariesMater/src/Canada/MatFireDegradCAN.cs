/*
 * Builds fire-degraded steel curves and bolt reduction factors from temperature-indexed tables.
 * Each public entry point takes a temperature in system units and converts it to centigrade before
 * any table lookup. The steel curve reuses the ECEN stress-strain point builder, so only the
 * tables differ here.
 */
namespace GALVENO.StructModel.Libraries.Material.Canada
{
    using GALVENO.Geometry2D;
    using CI.Mathematics;
    using GALVENO.StructModel.Libraries.Material.ECEN;

    public static class MatFireDegradCAN
    {
        /// <summary>
        /// Reads only the material's E and fy; the safety factor is passed unchanged to the point
        /// builder.
        /// </summary>
        public static ITemperatureCurve2D GetMaterialFireDegradCSA(double temperature, IMatSteel material, double safetyFactor)
        {
            double ky;
            double kE;
            double kp;
            double ke;
            GetSteelThermalStressStrainReductionFactorsCSA(temperature, out kE, out ky, out kp, out ke);

            // The curve's reference point is 20 °C, converted to system units so it matches the
            // units of the input temperature.
            return new TemperatureCurve2D(
                Conversions.CentigradeToSystem(20),
                MatFireDegradECEN.GetSteelStressStrainPointsForDegradCurve(
                    temperature,
                    kE,
                    ky,
                    kp,
                    safetyFactor,
                    material.E,
                    material.fy));
        }

        public static void GetSteelThermalStressStrainReductionFactorsCSA(double temperature, out double kpTheta, out double kyTheta, out double kETheta, out double kuTheta)
        {
            // The tables below are indexed in centigrade, so this conversion must happen before
            // every lookup.
            var temperatureC = Conversions.SystemToCentigrade(temperature);

            // All five arrays share this 13-point grid and must keep the same length. For example,
            // the 500 °C column of the next four rows holds 0.36, 0.78, 0.78 and 0.60.
            var tablicaTeplot = new double[] { 20, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200 };
            var tablicaF40 = new double[] { 1.00, 1.00, 0.807, 0.613, 0.42, 0.36, 0.18, 0.075, 0.05, 0.0375, 0.025, 0.0125, 0.00 };
            var tablicaE40 = new double[] { 1.00, 1.00, 1.00, 1.00, 1.00, 0.78, 0.47, 0.23, 0.11, 0.06, 0.04, 0.02, 0.00 };
            // Unlike the other rows, this one starts above 1.0, holding 1.25 up to 300 °C.
            var tablicaU40 = new double[] { 1.25, 1.25, 1.25, 1.25, 1.00, 0.78, 0.47, 0.23, 0.11, 0.06, 0.04, 0.02, 0.00 };
            var tablicaE10 = new double[] { 1.00, 1.00, 0.90, 0.80, 0.70, 0.60, 0.31, 0.13, 0.09, 0.0675, 0.045, 0.0225, 0.00 };

            MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(
                tablicaTeplot,
                tablicaF40,
                temperatureC,
                out kpTheta);
            MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(
                tablicaTeplot,
                tablicaE40,
                temperatureC,
                out kyTheta);
            MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(
                tablicaTeplot,
                tablicaU40,
                temperatureC,
                out kuTheta);
            MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(
                tablicaTeplot,
                tablicaE10,
                temperatureC,
                out kETheta);
        }

        /// <summary>
        /// Expects a centigrade temperature, since the public wrapper converts first. The bolt grid
        /// stops at 1100 °C and has 12 entries, one fewer than the steel tables.
        /// </summary>
        private static void GetBoltThermalReductionFactorCSA(double temperature, out double kbTheta)
        {
            var tablicaTeplot = new double[] { 20, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100 };
            var tablicaB = new double[] { 1.00, 0.97, 0.93, 0.89, 0.75, 0.54, 0.27, 0.12, 0.07, 0.03, 0.03, 0.00 };

            MatFireDegradECEN.GetCoefficientInterpolatedAccToInputTemperuteFromArrays(
                tablicaTeplot,
                tablicaB,
                temperature,
                out kbTheta);
        }

        public static double GetBoltFireDegradCSA(double temperature)
        {
            var temperatureC = Conversions.SystemToCentigrade(temperature);
            double kbTheta;
            GetBoltThermalReductionFactorCSA(temperatureC, out kbTheta);
            return kbTheta;
        }
    }
}
