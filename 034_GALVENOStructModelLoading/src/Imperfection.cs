/*
 * Holds the settings of a member imperfection and, through extension methods on IImperfection,
 * decides whether its shapes are weighted, scales its values by the amplitude and writes it as one
 * text line. Values are (Value, Weight) pairs. ApplyAmplitude derives Value from Amplitude and
 * Weight, while EffectiveAmplitude and WeightOf work backwards, recovering an amplitude or a
 * weight from the stored values when Amplitude or Weight is zero. ApplyAmplitude, Stamp and
 * EffectiveAmplitude accept a null Values list, but WeightOf does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using PrideZa.BasicTypes;

namespace GALVENO.StructModel.Loading
{
    /// <summary>
    /// Concrete <see cref="IImperfection"/>: an imperfection of the structural model.
    /// </summary>
    [Guid("E21E5414-BB49-446C-80FB-5E7A5C64CF3B")]
    public class Imperfection : ElementBase, IImperfection
    {
        /// <summary>
        /// Every instance reports the Member type, and there is no setter to change it.
        /// </summary>
        public ImperfectionType Type => ImperfectionType.Member;

        public LbaType LbaType { get; set; }

        public GlobalImperfectionMethod Method { get; set; }

        public double Amplitude { get; set; }

        public double SwayDx { get; set; }

        public double SwayDy { get; set; }

        public double SwayZeroLevel { get; set; }

        /// <summary>
        /// May be null; each helper below checks for this except WeightOf.
        /// </summary>
        public System.Collections.Generic.IList<IImperfectionValue> Values { get; set; }
    }

    public static class ImperfectionTools
    {
        public static bool WeightsTheShapes(this IImperfection imperfection)
        {
            return WeightsTheShapes(imperfection.LbaType, imperfection.Method);
        }

        public static bool WeightsTheShapes(LbaType lbaType, GlobalImperfectionMethod method)
        {
            // Weighting applies when any LBA type other than None is set, or when the global
            // inclination comes from outside. For example, None with GlobalIncl gives false.
            return lbaType != LbaType.None || method == GlobalImperfectionMethod.ExternalGlobalIncl;
        }

        public static bool WeightsTheShapes(LbaType lbaType, GlobalImperfectionMethod method, bool globalInclinationFromHost)
        {
            // A global inclination supplied by the host forces weighting, whatever the LBA type
            // and method are.
            return globalInclinationFromHost || WeightsTheShapes(lbaType, method);
        }

        /// <summary>Instance overload of <see cref="WeightsTheShapes(LbaType, GlobalImperfectionMethod, bool)"/>.</summary>
        public static bool WeightsTheShapes(this IImperfection imperfection, bool globalInclinationFromHost)
        {
            return WeightsTheShapes(imperfection.LbaType, imperfection.Method, globalInclinationFromHost);
        }

        public static GlobalImperfectionMethod DefaultGlobalMethod(bool globalInclinationFromHost)
        {
            // When the host supplies the inclination, the method returned here is itself one that
            // makes WeightsTheShapes true.
            return globalInclinationFromHost
                ? GlobalImperfectionMethod.ExternalGlobalIncl
                : GlobalImperfectionMethod.GlobalIncl;
        }

        /// <summary>
        /// Sets each value to the amplitude multiplied by its weight.
        /// </summary>
        public static void ApplyAmplitude(this IImperfection imperfection)
        {
            if (imperfection.Values == null)
            {
                return;
            }

            foreach (var value in imperfection.Values)
            {
                // Overwrites any earlier Value, so repeated calls give the same result. For
                // example, amplitude 0.02 and weight 0.5 give 0.01.
                value.Value = imperfection.Amplitude * value.Weight;
            }
        }

        /// <summary>
        /// Builds a space-separated line describing the imperfection.
        /// </summary>
        public static string Stamp(this IImperfection imperfection, int loadId)
        {
            // With null Values the last field is empty, so the line then ends in a trailing space.
            var valuesString = imperfection.Values == null
                ? string.Empty
                : string.Join(";", imperfection.Values.Select(value => Number(value.Value)));

            // Field order is LBA type, load id, method, amplitude, sway dx, sway dy, sway zero
            // level, then the semicolon-joined values. Enums are written through ToString.
            return string.Join(
                " ",
                imperfection.LbaType,
                loadId,
                imperfection.Method,
                Number(imperfection.Amplitude),
                Number(imperfection.SwayDx),
                Number(imperfection.SwayDy),
                Number(imperfection.SwayZeroLevel),
                valuesString);
        }

        private static string Number(double value)
        {
            // The invariant culture keeps the decimal separator a dot under any current culture,
            // so it cannot clash with the ';' and ' ' separators.
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the amplitude, or the largest absolute value when the amplitude is zero
        /// and there are values.
        /// </summary>
        public static double EffectiveAmplitude(this IImperfection imperfection)
        {
            if (imperfection.Amplitude != 0 || imperfection.Values == null || imperfection.Values.Count == 0)
            {
                return imperfection.Amplitude;
            }

            // Reached only when Amplitude is zero and values exist. For example, values 0.01 and
            // -0.03 give 0.03.
            return imperfection.Values.Max(value => Math.Abs(value.Value));
        }

        /// <summary>
        /// Returns the weight of the value at <paramref name="index"/>; when both the amplitude
        /// and the weight are zero, the weight is derived from the effective amplitude.
        /// </summary>
        public static double WeightOf(this IImperfection imperfection, int index)
        {
            // Precondition: Values is non-null and index is in range, since nothing here checks
            // either.
            var imperfectionValue = imperfection.Values[index];
            if (imperfection.Amplitude != 0 || imperfectionValue.Weight != 0)
            {
                return imperfectionValue.Weight;
            }

            var amplitude = imperfection.EffectiveAmplitude();
            // Treats the stored value as amplitude times weight and divides back. For example,
            // value -0.03 with effective amplitude 0.03 gives weight -1. If all values are zero, 0
            // is returned instead of dividing by zero.
            return amplitude == 0 ? 0 : imperfectionValue.Value / amplitude;
        }
    }
}
