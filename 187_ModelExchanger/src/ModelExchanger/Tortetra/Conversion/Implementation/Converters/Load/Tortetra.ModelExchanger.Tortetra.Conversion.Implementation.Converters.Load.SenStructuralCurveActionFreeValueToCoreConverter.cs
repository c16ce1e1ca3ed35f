/*
 * Wraps plain numbers as force-per-length values in newtons per metre for curve loads. The second
 * value is built the same way but is returned as null for a Uniform distribution, so a uniform
 * load carries only its first value.
 */
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Subtypes;
using UnitsNet;
using UnitsNet.Units;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load
{
    public class SenStructuralCurveActionFreeValueToCoreConverter
    {
        /// <param name="value"></param>
        /// <returns></returns>
        public ForcePerLength ConvertValue1(double value)
        {
            var result = new ForcePerLength(value, ForcePerLengthUnit.NewtonPerMeter);

            return result;
        }

        /// <param name="value"></param>
        /// <param name="distribution"></param>
        /// <returns></returns>
        public ForcePerLength? ConvertValue2(double value, CurveDistribution distribution)
        {
            ForcePerLength? result = ConvertValue1(value);

            if (distribution == CurveDistribution.Uniform)
            {
                result = null;
            }

            return result;
        }
    }
}
