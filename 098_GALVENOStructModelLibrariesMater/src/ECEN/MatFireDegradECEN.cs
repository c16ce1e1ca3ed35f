/*
 * Builds fire-degraded material data from temperature-dependent reduction factor tables:
 * stress–strain curves for structural steel, concrete and reinforcement, and single strength
 * factors for bolts and welds. Public entry points take a temperature in system units, convert it
 * to centigrade, and get factors by piecewise-linear interpolation that clamps to the end values
 * outside the table range. Steel, bolt and weld factors come from fixed arrays. Concrete and
 * reinforcement factors come from a default or user-defined degradation table chosen through the
 * fire design settings. The factors scale the base strengths and moduli, a point generator samples
 * the curve shape, and the concrete and reinforcement curves are then mirrored so compression lies
 * at negative strain.
 */
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.Geometry2D;
using CI.Mathematics;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
    public static class MatFireDegradECEN
    {
        /// <summary>
        /// Small strain offset used to add a zero-stress point just beyond the last strain of a
        /// mirrored curve, so the drop to zero stress happens over a segment of nonzero length
        /// rather than at a repeated strain.
        /// </summary>
        private const double DiagramEndZeroSegmentLength = 0.00001;
        public static ITemperatureCurve2D GetSteelMaterialFireDegradECEN(double temperature, IMatSteel material, double gammaMfi)
        {
            double E = material.E;
            double fy = material.fy;

            // Converts the system temperature inside the call and returns all four factors; only
            // the proportional-limit, yield and modulus factors feed the curve below.
            GetSteelPlateThermalStressStrainReductionFactorsEN(temperature, out double kpTheta, out double kyTheta, out double kETheta, out double kuTheta);
            // The returned curve is created with 20 °C converted to system units as its
            // temperature and holds the points built for the requested temperature.
            var curve = new TemperatureCurve2D(Mathematics.Conversions.CentigradeToSystem(20), GetSteelStressStrainPointsForDegradCurve(temperature, kpTheta, kyTheta, kETheta, gammaMfi, E, fy));

            return curve;
        }
        /// <summary>
        /// steel elasto-plastic with linear strain hardening
        /// </summary>
        public static TemperatureCurve2D GetSteelStressStrainPointsForDegradCurve(double temperature, double kpTheta, double kyTheta, double kETheta, double fireSafetyFactor, double materialE, double materialfy)
        {

            // A factor below 1 is taken as its reciprocal, so 0.8 and 1.25 both divide the
            // strengths by 1.25; the modulus Ep_k is never divided.
            if (fireSafetyFactor < 1)
            {
                fireSafetyFactor = 1.0 / fireSafetyFactor;
            }
            var Ep_k = materialE * kETheta;
            var fp_k = materialfy * kpTheta / fireSafetyFactor;
            var fy_k = materialfy * kyTheta / fireSafetyFactor;
            // Strain at the proportional limit. Example: kpTheta = kETheta = 1, fy = 235 and E =
            // 210000 give 235 / 210000 ≈ 0.00112.
            var positionFp = fp_k / (kETheta * materialE);
            // Strains must increase, so a proportional-limit strain at or past the fixed 0.0025
            // point is pulled to 0.00249. NaN arises when strength and stiffness are both zero,
            // e.g. at 1200 °C where both factors are 0, giving 0/0.
            if (double.IsNaN(positionFp) || 0.0025 - positionFp <= 1E-8)
            {
                positionFp = 0.00249;
            }
            // Seven fixed sample strains; index 1 is the proportional limit and index 5 (0.02) is
            // where the reduced yield strength is reached.
            IList<double> strains = new List<double>() { 0.0000, positionFp, 0.0025, 0.0050, 0.0100, 0.0200, 0.15 };
            // k, m and p define an elliptical branch between the proportional limit and 0.02; fp_k
            // - k + p/s·sqrt(m - (0.02 - eps)^2) equals fp_k at positionFp and fy_k at 0.02, so
            // the curve is continuous at both ends.
            var k = Math.Pow(fy_k - fp_k, 2.0) / ((strains[5] - strains[1]) * Ep_k - 2.0 * (fy_k - fp_k));
            var m = (strains[5] - strains[1]) * (strains[5] - strains[1] + k / Ep_k);
            var s = Math.Sqrt(m);
            var p = Math.Sqrt(k * (strains[5] - strains[1]) * Ep_k + Math.Pow(k, 2.0));
            // Stresses aligned index by index with strains; fp_k and fy_k are placed directly, and
            // entries 2, 3, 4 and 6 are filled below.
            IList<double> Morandi_str = new List<double>() { 0.0, fp_k, 0.0, 0.0, 0.0, fy_k, 0.0 };
            // Beyond 0.02 the stress rises with one thousandth of the reduced modulus; e.g. Ep_k =
            // 210000 adds 210 × 0.13 = 27.3 by strain 0.15.
            Morandi_str[6] = Morandi_str[5] + (Ep_k / 1000.0 * (strains[6] - strains[5]));
            // With zero stiffness k/Ep_k would divide by zero, so the points at 0.0025, 0.005 and
            // 0.01 keep zero stress.
            if (Ep_k > 0)
            {
                Morandi_str[4] = fp_k - k + p / s * Math.Sqrt(m - Math.Pow(strains[5] - strains[4], 2.0));
                Morandi_str[3] = fp_k - k + p / s * Math.Sqrt(m - Math.Pow(strains[5] - strains[3], 2.0));
                Morandi_str[2] = fp_k - k + p / s * Math.Sqrt(m - Math.Pow(strains[5] - strains[2], 2.0));
            }
            TemperatureCurve2D curve = new TemperatureCurve2D();
            // Points are added in strain order for positive strain only; no mirrored compression
            // branch is built here.
            for (int i = 0; i < strains.Count; i++)
            {
                curve.Add(new System.Windows.Point(strains[i], Morandi_str[i]));
            }
            return curve;
        }

        /// <summary>
        /// clause EN 1993-1-2:2005 chapter 3.2.1
        /// </summary>
        /// <param name="temperature">temperature in kelvin</param>
        public static void GetSteelPlateThermalStressStrainReductionFactorsEN(double temperature, out double kpTheta, out double kyTheta, out double kETheta, out double kuTheta)
        {
            // The tables below are indexed by centigrade, so the system-unit input is converted
            // first.
            double temp = Conversions.SystemToCentigrade(temperature);
            var tempsArray = new double[13] { 20, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200 };
            var kpThetaArray = new double[13] { 1.000, 1.000, 0.807, 0.613, 0.420, 0.360, 0.180, 0.075, 0.050, 0.0375, 0.025, 0.0125, 0.000 }; //reduction factor for the proportional limit
            var kyThetaArray = new double[13] { 1.000, 1.000, 1.000, 1.000, 1.000, 0.780, 0.470, 0.230, 0.110, 0.060, 0.040, 0.020, 0.000 };//reduction factor for effective yield strength
            var kETThetaArray = new double[13] { 1.000, 1.000, 0.900, 0.800, 0.700, 0.600, 0.310, 0.130, 0.090, 0.0675, 0.045, 0.0225, 0.000 }; //reduction factor for slope of linear elastic range
            var kuThetaArray = new double[13] { 1.250, 1.250, 1.250, 1.250, 1.000, 0.780, 0.470, 0.230, 0.110, 0.060, 0.040, 0.020, 0.000 };//reduction factor of ultimate strength	

            // Each factor is interpolated separately over the same grid; e.g. 550 °C gives kyTheta
            // = 0.780 + 0.5 × (0.470 − 0.780) = 0.625, and any temperature above 1200 °C clamps to
            // the last entry, 0.
            GetCoefficientInterpolatedAccToInputTemperuteFromArrays(tempsArray, kpThetaArray, temp, out kpTheta);
            GetCoefficientInterpolatedAccToInputTemperuteFromArrays(tempsArray, kyThetaArray, temp, out kyTheta);
            GetCoefficientInterpolatedAccToInputTemperuteFromArrays(tempsArray, kETThetaArray, temp, out kETheta);
            GetCoefficientInterpolatedAccToInputTemperuteFromArrays(tempsArray, kuThetaArray, temp, out kuTheta);
        }

        public static double GetBoltFireDegradECEN(double temperature)
        {
            Double degradCoeff;
            // Returns the interpolated bolt strength factor; 550 °C gives 0.55 + 0.5 × (0.220 −
            // 0.55) = 0.385, and any temperature from 1000 °C up returns 0.
            double temp = Conversions.SystemToCentigrade(temperature);
            GetBoltThermalReductionFactorEN(temp, out degradCoeff);

            return degradCoeff;
        }
        /// <summary>
        /// clause EN 1993-1-2:2005 chapter 3.3.1 for bolts
        /// </summary>
        private static void GetBoltThermalReductionFactorEN(double temperature, out double kbTheta)
        {
            var tempsArray = new double[12] { 20, 100, 150, 200, 300, 400, 500, 600, 700, 800, 900, 1000 };
            var kbThetaArray = new double[12] { 1.000, 0.968, 0.952, 0.935, 0.903, 0.775, 0.55, 0.220, 0.100, 0.067, 0.033, 0.000 }; //reduction factor of yield strength
            GetCoefficientInterpolatedAccToInputTemperuteFromArrays(tempsArray, kbThetaArray, temperature, out kbTheta);
        }
        /// <summary>
        /// reduction factor based on linear interpolation
        /// </summary>
        internal static void GetCoefficientInterpolatedAccToInputTemperuteFromArrays(double[] tempsArray, double[] coeffsArray, double temp, out double coeff)
        {
            // Expects tempsArray in ascending order and coeffsArray at least as long; comparisons
            // use a tolerance of 0.001. Below the first grid temperature it returns the first
            // coefficient, above the last it returns the last, on a grid temperature that entry,
            // and between two grid temperatures a linear blend.
            int i1 = 0;

            if (Extension.IsLesser(temp, tempsArray[0], 0.001))
            {
                i1 = 0;
            }
            else if (Extension.IsGreater(temp, tempsArray[tempsArray.Length - 1], 0.001))
            {
                i1 = tempsArray.Length - 1;
            }
            else
            {
                // Stops at the first grid point matching temp or the first interval containing it;
                // on a 400/500 grid with values 0.420/0.360, 450 gives a factor of 0.5 and 0.420 −
                // 0.5 × 0.06 = 0.390.
                for (int i = 0; i < tempsArray.Length; i++)
                {
                    if (Extension.IsEqual(tempsArray[i], temp, 0.001))
                    {
                        i1 = i;
                        break;
                    }
                    else if (i != 0 && Extension.IsGreater(tempsArray[i], temp, 0.001) && Extension.IsLesser(tempsArray[i - 1], temp, 0.001))
                    {
                        double kthetaFactor = (temp - tempsArray[i - 1]) / (tempsArray[i] - tempsArray[i - 1]);
                        coeff = coeffsArray[i - 1] + kthetaFactor * (coeffsArray[i] - coeffsArray[i - 1]);
                        return;
                    }
                }
            }
            // Reached for clamped or exactly matching temperatures; interpolated results have
            // already returned inside the loop.
            coeff = coeffsArray[i1];
        }

        public static double GetWeldFireDegradECEN(double temperature)
        {
            Double degradCoeff;
            // Same pattern as the bolt factor, using the weld table; up to 300 °C the factor stays
            // 1.0, and 450 °C gives 0.876 + 0.5 × (0.627 − 0.876) = 0.7515.
            double temp = Conversions.SystemToCentigrade(temperature);
            GetWeldThermalReductionFactorEN(temp, out degradCoeff);
            return degradCoeff;
        }
        /// <summary>
        /// clause EN 1993-1-2:2005 chapter 3.3.1 for welds
        /// </summary>
        private static void GetWeldThermalReductionFactorEN(double temperature, out double kwTheta)
        {
            var tempsArray = new double[12] { 20, 100, 150, 200, 300, 400, 500, 600, 700, 800, 900, 1000 };
            var kwThetaArray = new double[12] { 1.000, 1.000, 1.000, 1.000, 1.000, 0.876, 0.627, 0.378, 0.130, 0.074, 0.018, 0.000 }; //reduction factor of yield strength
            GetCoefficientInterpolatedAccToInputTemperuteFromArrays(tempsArray, kwThetaArray, temperature, out kwTheta);
        }

        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("MatECEN");

        /// <summary>
        /// get temperature degards for concrete according to the EN 1992-1-2
        /// </summary>
        /// <param name="temperature">Temperature</param>
        /// <param name="material">material Material</param>
        public static ITemperatureCurve2D GetConcreteMaterialFireDegradECEN(double temperature, IMatConcreteECEN material, IAppSettings sharedSettings)
        {
            // Only the IMatConcreteEN2004 edition is handled; any other implementation falls
            // through to the exception.
            if (material is IMatConcreteEN2004 matConcrete)
            {
                // Missing settings, or settings of another type, give null here, which later
                // selects the default degradation table.
                var fireDesignSettings = sharedSettings?.GetSettings(SettingsType.FireDesignConcrete) as IConcreteFireDesignSettings;

                GetConcreteThermalStressStrainCoefficients(Conversions.SystemToCentigrade(temperature), matConcrete.AggregateType, fireDesignSettings,
                    out double fcfi_coeff, out double epsc1fi_coeff, out double epscu1fi_coeff);

                // Peak stress is the characteristic strength scaled by the temperature factor; the
                // two strain values are used directly as the peak and ultimate strains.
                var diagram = ConcreteCurvatureOfStressStrain(material.Fck * fcfi_coeff, epsc1fi_coeff, epscu1fi_coeff);
                var curve = new TemperatureCurve2D(temperature);
                if (diagram.Count > 0)
                {
                    // Walks the positive diagram backwards and negates both axes, so the curve
                    // runs from −epscu1 at zero stress up to the origin, with compression
                    // negative.
                    for (int i = diagram.Count - 1; i > -1; i--)
                    {
                        curve.Add(new Point(-diagram[i].X, -diagram[i].Y));
                    }

                    // The tension side carries no stress: one point at strain 0.06 with zero
                    // stress closes the curve.
                    curve.Add(new Point(0.06, 0));
                }

                return curve;
            }
            throw new InvalidOperationException(@"This edition of the material is not supported.");
        }

        /// <summary>
        /// get temperature degards for concrete according to the EN 1992-1-2
        /// </summary>
        /// <param name="temperature">Temperature</param>
        /// <param name="material">material Material</param>
        public static ITemperatureCurve2D GetConcreteMaterialFireDegradEN2023(double temperature, IMatConcreteEN2023 material, IConcreteFireDesignSettings fireDesignSettings, double etha_cc, double k_tc, double gamma_cfi)
        {
            // Unlike the 2004 variant, the strength is also scaled by etha_cc and k_tc and divided
            // by gamma_cfi, e.g. 0.85 × 1.0 × 30 × 0.5 / 1.0 = 12.75 for a strength factor of 0.5.
            if (material is IMatConcreteEN2023 matConcrete)
            {
                // SiliceousOrUndefined maps to the siliceous table; every other aggregate value
                // uses the calcareous table.
                ConcAggregateType aggregate = matConcrete.AggregateType == ConcAggregateTypeEN2023.SiliceousOrUndefined ?
                    ConcAggregateType.Siliceous : ConcAggregateType.Calcareous;
                // Settings are passed on as given; null selects the default table.
                GetConcreteThermalStressStrainCoefficients(Conversions.SystemToCentigrade(temperature), aggregate, fireDesignSettings,
                    out double fcfi_coeff, out double epsc1fi_coeff, out double epscu1fi_coeff);

                var diagram = ConcreteCurvatureOfStressStrain(etha_cc * k_tc * material.Fck * fcfi_coeff  / gamma_cfi, epsc1fi_coeff, epscu1fi_coeff);
                var curve = new TemperatureCurve2D(temperature);
                if (diagram.Count > 0)
                {

                    // Starts with a zero-stress point just beyond −epscu1, whereas the 2004
                    // variant starts directly at −epscu1.
                    curve.Add(new Point(-diagram[diagram.Count - 1].X - DiagramEndZeroSegmentLength, 0));
                    for (int i = diagram.Count - 1; i > -1; i--)
                    {
                        curve.Add(new Point(-diagram[i].X, -diagram[i].Y));
                    }

                    curve.Add(new Point(0.06, 0));
                }

                return curve;
            }
            throw new InvalidOperationException(@"This edition of the material is not supported.");
        }


        /// <summary>
        /// Outputs the strength factor and two strains for a centigrade temperature, interpolating
        /// all three columns with one shared factor. Rows must be in ascending temperature order,
        /// and an empty table makes tempsArray[0] throw IndexOutOfRangeException.
        /// </summary>
        public static void GetConcreteThermalStressStrainCoefficients(double temperature, ConcAggregateType aggregateType, IConcreteFireDesignSettings fireDesignSetting,
            out double fckCoeff,
            out double epsc10,
            out double epscu10)
        {
            // get preparation for thermal reduction factors
            fckCoeff = 0;
            epsc10 = 0;
            epscu10 = 0;

            // A null setting short-circuits before the property access, so no settings means the
            // built-in table.
            ConcreteDegradationTableECEN degradationTableECEN = fireDesignSetting == null || fireDesignSetting.MaterialDegradationConcrete.DegradationTableType == MaterialDegradationType.Default ?
                    ConcreteDegradationTableECEN.Default : fireDesignSetting.MaterialDegradationConcrete.UserDefinedTable_EN;

            double[] tempsArray;
            double[] kThetafckArray;
            double[] kThetaEpsc1Array;
            double[] kThetaEpscu1Array;

            // Any aggregate type other than Siliceous reads the calcareous rows.
            if (aggregateType == ConcAggregateType.Siliceous)
            {
                // Table temperatures are stored in kelvin and shifted to centigrade to match the
                // input.
                tempsArray = degradationTableECEN.SiliceousAggregates.Select(row => row.Temperature - 273.15).ToArray();
                kThetafckArray = degradationTableECEN.SiliceousAggregates.Select(row => row.Fcfi_Fck).ToArray();
                kThetaEpsc1Array = degradationTableECEN.SiliceousAggregates.Select(row => row.Epsc1fi).ToArray();
                kThetaEpscu1Array = degradationTableECEN.SiliceousAggregates.Select(row => row.Epscu1fi).ToArray();
            }
            else
            {
                tempsArray = degradationTableECEN.CalcareousAggregates.Select(row => row.Temperature - 273.15).ToArray();
                kThetafckArray = degradationTableECEN.CalcareousAggregates.Select(row => row.Fcfi_Fck).ToArray();
                kThetaEpsc1Array = degradationTableECEN.CalcareousAggregates.Select(row => row.Epsc1fi).ToArray();
                kThetaEpscu1Array = degradationTableECEN.CalcareousAggregates.Select(row => row.Epscu1fi).ToArray();
            }

            int temperatureIndex = 0;

            if (Extension.IsLesser(temperature, tempsArray[0], 0.001))
            {
                temperatureIndex = 0;
            }
            else if (Extension.IsGreater(temperature, tempsArray[tempsArray.Length - 1], 0.001))
            {
                temperatureIndex = tempsArray.Length - 1;
            }
            else
            {
                // Same search as GetCoefficientInterpolatedAccToInputTemperuteFromArrays; halfway
                // between two rows, every output is the mean of the two row values.
                for (int i = 0; i < tempsArray.Length; i++)
                {
                    if (Extension.IsEqual(tempsArray[i], temperature, 0.001))
                    {
                        temperatureIndex = i;
                        break;
                    }
                    else if (i != 0 && Extension.IsGreater(tempsArray[i], temperature, 0.001) && Extension.IsLesser(tempsArray[i - 1], temperature, 0.001))
                    {
                        double kthetaFactor = (temperature - tempsArray[i - 1]) / (tempsArray[i] - tempsArray[i - 1]);
                        fckCoeff = kThetafckArray[i - 1] + kthetaFactor * (kThetafckArray[i] - kThetafckArray[i - 1]);
                        epsc10 = kThetaEpsc1Array[i - 1] + kthetaFactor * (kThetaEpsc1Array[i] - kThetaEpsc1Array[i - 1]);
                        epscu10 = kThetaEpscu1Array[i - 1] + kthetaFactor * (kThetaEpscu1Array[i] - kThetaEpscu1Array[i - 1]);
                        return;
                    }
                }
            }

            // Clamped or exact-match case; a temperature below the first row takes all three
            // outputs from row 0.
            fckCoeff = kThetafckArray[temperatureIndex];
            epsc10 = kThetaEpsc1Array[temperatureIndex];
            epscu10 = kThetaEpscu1Array[temperatureIndex];
        }

        /// <summary>
        /// calculates the Line_EN concreteCurvatureOfStressStrain for the calculation of the plain concrete section effects
        /// </summary>
        /// <param name="epsc10">compressive strain corresponding to the comp. strength - positive</param>
        /// <param name="epscu10">compressive ultimate strain - positive</param>
        /// <param name="linearBranch">linear branch</param>
        private static IList<Point> ConcreteCurvatureOfStressStrain(double fc0, double epsc10, double epscu10, bool linearBranch = false)
        {
            // Produces 16 points: 11 evenly spaced from 0 to epsc10, both ends included, and 5
            // more up to epscu10, the last at zero stress whenever epscu10 exceeds epsc10.
            int segments = 10;
            List<Point> concreteStrsStrain = new List<Point>(segments + 7);
            double delta = epsc10 / segments;

            for (int i = 0; i <= segments; i++)
            {
                var eps = i * delta;
                var s = GetConcreteSpecificStressStrainPoint(fc0, eps, epsc10, epscu10, linearBranch);
                concreteStrsStrain.Add(new Point(eps, s));
            }


            // The loop starts at i = 1 to skip epsc10 itself, which the first loop already added.
            var deltaFurther = (epscu10 - epsc10) / 5;
            for (int i = 1; i <= 5; i++)
            {
                var eps = epsc10 + i * deltaFurther;
                var stress = GetConcreteSpecificStressStrainPoint(fc0, eps, epsc10, epscu10, linearBranch);
                concreteStrsStrain.Add(new Point(eps, stress));
            }

            return concreteStrsStrain;
        }

        /// <summary>
        /// https://en.wikipedia.org/wiki/Stress%E2%80%93strain_curve#Characteristic_regions
        /// exponential graph index = 2 for concrete
        /// </summary>
        private static double GetConcreteSpecificStressStrainPoint(double fc0, double eps, double epsc10, double epscu10, bool linearBranch = false)
        {

            // Up to the peak strain the stress rises as 3·eps·fc0 / (epsc10·(2 + (eps/epsc10)^3))
            // and reaches fc0 exactly at epsc10; at half the peak strain it gives 1.5/2.125 ≈
            // 0.706·fc0.
            if (Extension.IsLesserOrEqual(eps, epsc10, 1E-10))
            {
                //exponential part of the curve
                if (Extension.IsZero(epsc10, 1E-9))
                {
                    // A zero peak strain would divide by zero, so the point gets no stress.
                    return 0;
                }
                return 3 * eps * fc0 / (epsc10 * (2 + Math.Pow(eps / epsc10, 3)));
            }
            else
            {
                //linear part
                if (Extension.IsZero(epscu10 - epsc10, 1E-9))
                {
                    return 0;
                }
                // Beyond the peak, stress falls linearly from fc0 at epsc10 to 0 at epscu10;
                // midway it is fc0/2.
                return fc0 * (1 - (eps - epsc10) / (epscu10 - epsc10));
            }
        }

        /// <summary>
        /// get temperature degards for reinforcement steel according to the EN 1992-1-2
        /// </summary>
        /// <param name="temperature">Temperature</param>
        /// <param name="material">material ECMaterialStructural_E</param>
        public static ITemperatureCurve2D GetReinforcementMaterialFireDegradECEN(double temperature, IMatReinforcementECEN material, IConcreteFireDesignSettings fireDesignSettings)
        {
            // get preparation for thermal reduction factors
            GetReinforcementThermalStressStrainCoefficients(Conversions.SystemToCentigrade(temperature), material.Fabrication, fireDesignSettings,
                out double fsy_coeff, out double fsp_coeff, out double es_coeff);

            // reinforcement in compression
            IPolygon2D curveCompression = ReinforcementCurvatureOfStressStrain(material.Fyk * fsy_coeff, material.Fyk * fsp_coeff, material.E * es_coeff, material.Class);

            // create temperature curve2D from compression part
            var curve = new TemperatureCurve2D(temperature);
            // The curve spans compression and tension: a zero point just beyond −euk, the
            // compression branch mirrored from −euk to the origin, the tension branch copied as
            // is, and a zero point just beyond +euk. The 14 generated points give 1 + 14 + 13 + 1
            // = 29 curve points.
            curve.Add(new Point(-curveCompression[curveCompression.Count - 1].X - DiagramEndZeroSegmentLength, 0));  // 0,0 start for curve
            for (int i = curveCompression.Count - 1; i > -1; i--) // part of curve for compression
            {
                curve.Add(new Point(-curveCompression[i].X, -curveCompression[i].Y));
            }
            // Starting at 1 skips the origin, which the compression loop added last.
            for (int i = 1; i < curveCompression.Count; i++) // part of curve for tension, symmetry
            {
                curve.Add(new Point(curveCompression[i].X, curveCompression[i].Y));
            }

            curve.Add(new Point(curveCompression[curveCompression.Count - 1].X + DiagramEndZeroSegmentLength, 0));  // 0,0 end for curve

            return curve;
        }

        /// <summary>
        /// Works like the concrete coefficient lookup: a default or user table chosen from the
        /// settings, kelvin rows shifted to centigrade, then one shared interpolation factor for
        /// the yield, proportional-limit and modulus factors.
        /// </summary>
        public static void GetReinforcementThermalStressStrainCoefficients(double temperature, ReinfFabrication fabrication, IConcreteFireDesignSettings fireDesignSetting,
            out double fsyCoeff, out double fspCoeff, out double esCoeff)
        {
            ReinforcementDegradationTableECEN degradationTableECEN = fireDesignSetting == null || fireDesignSetting.MaterialDegradationReinforcement.DegradationTableType == MaterialDegradationType.Default ?
                        ReinforcementDegradationTableECEN.Default : fireDesignSetting.MaterialDegradationReinforcement.UserDefinedTable_EN;

            fsyCoeff = 0;
            fspCoeff = 0;
            esCoeff = 0;
            double[] tempsArray;
            double[] fsyArray;
            double[] fspArray;
            double[] esArray;
            // Only HotRolled reads the hot-rolled rows; every other fabrication uses the
            // cold-formed rows.
            if (fabrication == ReinfFabrication.HotRolled)
            {
                tempsArray = degradationTableECEN.HotRolled.Select(row => row.Temperature - 273.15).ToArray();
                fsyArray = degradationTableECEN.HotRolled.Select(row => row.Fsyfi_fyk).ToArray();
                fspArray = degradationTableECEN.HotRolled.Select(row => row.Fspfi_fyk).ToArray();
                esArray = degradationTableECEN.HotRolled.Select(row => row.Esfi_Es).ToArray();
            }
            else
            {
                tempsArray = degradationTableECEN.ColdFormed.Select(row => row.Temperature - 273.15).ToArray();
                fsyArray = degradationTableECEN.ColdFormed.Select(row => row.Fsyfi_fyk).ToArray();
                fspArray = degradationTableECEN.ColdFormed.Select(row => row.Fspfi_fyk).ToArray();
                esArray = degradationTableECEN.ColdFormed.Select(row => row.Esfi_Es).ToArray();
            }

            int temperatureIndex = 0;

            if (Extension.IsLesser(temperature, tempsArray[0], 0.001))
            {
                temperatureIndex = 0;
            }
            else if (Extension.IsGreater(temperature, tempsArray[tempsArray.Length - 1], 0.001))
            {
                temperatureIndex = tempsArray.Length - 1;
            }
            else
            {
                // Between rows i−1 and i, all three factors share kthetaFactor; e.g. 0.25 a
                // quarter of the way through the interval.
                for (int i = 0; i < tempsArray.Length; i++)
                {
                    if (Extension.IsEqual(tempsArray[i], temperature, 0.001))
                    {
                        temperatureIndex = i;
                        break;
                    }
                    else if (i != 0 && Extension.IsGreater(tempsArray[i], temperature, 0.001) && Extension.IsLesser(tempsArray[i - 1], temperature, 0.001))
                    {
                        double kthetaFactor = (temperature - tempsArray[i - 1]) / (tempsArray[i] - tempsArray[i - 1]);
                        fsyCoeff = fsyArray[i - 1] + kthetaFactor * (fsyArray[i] - fsyArray[i - 1]);
                        fspCoeff = fspArray[i - 1] + kthetaFactor * (fspArray[i] - fspArray[i - 1]);
                        esCoeff = esArray[i - 1] + kthetaFactor * (esArray[i] - esArray[i - 1]);
                        return;
                    }
                }
            }

            fsyCoeff = fsyArray[temperatureIndex];
            fspCoeff = fspArray[temperatureIndex];
            esCoeff = esArray[temperatureIndex];
        }



        /// <summary>
        /// calculates the Line2D ReinforcementCurvatureOfStressStrain for the calculation of the plain concrete section effects
        /// </summary>
        /// <param name="reinfClass">Reinforcement steel class of reinforcement /C/B</param>
        /// <returns>return line2D with points</returns>
        public static IPolygon2D ReinforcementCurvatureOfStressStrain(double fsy0, double fsp0, double es0, ReinfClass reinfClass)
        {
            // For zero stiffness ep0 stays 0, so the elastic point collapses onto the origin and
            // the stress function returns 0 everywhere.
            double ep0 = 0;
            if (!Extension.IsZero(es0, 1e-9))
            {
                ep0 = fsp0 / es0;
            }

            // Class A uses a plateau end of 0.05 and an ultimate strain of 0.1. Every other class
            // uses 0.15 and 0.2.
            double e1 = 0.15;
            double euk = 0.2;
            if (reinfClass == ReinfClass.A)
            {
                e1 = 0.05;
                euk = 0.1;
            }

            // Capacity 17 is only preallocated; the method adds 14 points: the origin, ep0, ten
            // steps to 0.02, the plateau end and the ultimate strain.
            Polygon2D curve = new Polygon2D(17);

            // H
            var h_x = 0.0;
            var h_y = GetReinforcementSpecificStressStrainPoint(h_x, fsy0, fsp0, es0, reinfClass);
            curve.Add(new Point(h_x, h_y));

            // I  
            var i_x = ep0;
            var i_y = GetReinforcementSpecificStressStrainPoint(i_x, fsy0, fsp0, es0, reinfClass);
            curve.Add(new Point(i_x, i_y));

            // Jx Ky  
            var epsukm10ep0 = (0.02 - ep0) / 10.0;
            for (int i = 1; i <= 10; i++)
            {
                var j_x = i * epsukm10ep0 + ep0;
                var j_y = GetReinforcementSpecificStressStrainPoint(j_x, fsy0, fsp0, es0, reinfClass);
                curve.Add(new Point(j_x, j_y));
            }

            // L  
            var l_x = e1;
            var l_y = GetReinforcementSpecificStressStrainPoint(l_x, fsy0, fsp0, es0, reinfClass);
            curve.Add(new Point(l_x, l_y));

            // M  
            var m_x = euk;
            // At euk the stress function returns 0, so the curve ends at zero stress.
            var m_y = GetReinforcementSpecificStressStrainPoint(m_x, fsy0, fsp0, es0, reinfClass);
            curve.Add(new Point(m_x, m_y));

            return curve;
        }

        /// <summary>
        /// based on the clause4.2 EN1992-1-2
        /// </summary>
        private static double GetReinforcementSpecificStressStrainPoint(double eps, double fsy0, double fsp0, double es0, ReinfClass reinfClass)
        {
            // With zero modulus no proportional-limit strain can be formed, so every strain maps
            // to zero stress.
            if (Extension.IsZero(es0, 1e-9))
            {
                return 0;
            }

            // Recomputed from the same inputs, so the branch limits match the points that
            // ReinforcementCurvatureOfStressStrain samples.
            double ep0 = fsp0 / es0;

            double e1 = 0.15;
            double euk = 0.2;
            if (reinfClass == ReinfClass.A)
            {
                e1 = 0.05;
                euk = 0.1;
            }

            // Branches are tested in strain order: linear to ep0, elliptical to 0.02, plateau to
            // e1, linear descent to euk, then zero. Negative strains match no branch and reach the
            // final return.
            if (Extension.IsGreaterOrEqual(eps, 0, 1e-10) && Extension.IsLesser(eps, ep0, 1e-10))
            {
                //Ho
                return eps * es0;
            }
            else if (Extension.IsGreaterOrEqual(eps, ep0, 1e-10) && Extension.IsLesser(eps, 0.02, 1e-10))
            {
                //HoI
                if (Extension.IsZero((0.02 - ep0) * es0 - 2.0 * (fsy0 - fsp0), 1e-9))
                {
                    return 0;
                }

                // With these constants the ellipse gives fsp0 at ep0 and fsy0 at 0.02, since
                // sqrt(d) equals fsy0 − fsp0 + q.
                var q = Math.Pow(fsy0 - fsp0, 2.0) / ((0.02 - ep0) * es0 - 2.0 * (fsy0 - fsp0));
                var d = q * (0.02 - ep0) * es0 + Math.Pow(q, 2.0);
                var f = (0.02 - ep0) * (0.02 - ep0 + q / es0);
                if (Extension.IsZero(f, 1e-9))
                {
                    return 0;
                }

                return fsp0 - q + Math.Sqrt(d) / Math.Sqrt(f) * Math.Sqrt(f - Math.Pow(0.02 - eps, 2.0));
            }
            else if (Extension.IsGreaterOrEqual(eps, 0.02, 1e-10) && Extension.IsLesser(eps, e1, 1e-10))
            {
                // IJ
                return fsy0;
            }
            else if (Extension.IsGreaterOrEqual(eps, e1, 1e-10) && Extension.IsLesser(eps, euk, 1e-10))
            {
                //JKrovn
                if (Extension.IsZero(euk - e1, 1e-9))
                {
                    return 0;
                }
                // Descends from fsy0 at e1 to 0 at euk; for class A at strain 0.075 it gives fsy0
                // × (1 − 0.025/0.05) = 0.5·fsy0.
                return fsy0 * (1 - (eps - e1) / (euk - e1));
            }
            else if (Extension.IsGreaterOrEqual(eps, euk, 1e-10))
            {
                //K
                return 0;
            }

            return 0;
        }
    }
}
