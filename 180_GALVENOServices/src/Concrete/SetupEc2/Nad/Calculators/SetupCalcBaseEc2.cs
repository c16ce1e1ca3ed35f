using System;
using System.Globalization;
using GALVENO.Analysis;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.SetupEc2.Nad.Calculators
{
    /// <summary>
    /// Works out the nationally determined values of EN 1992 from the setup's stored values as
    /// the recommended values of the code take them; a national annex that reads a value
    /// otherwise overrides its method.
    /// </summary>
    public class SetupCalcBaseEc2
    {
        public SetupCalcBaseEc2()
        {
        }

        /// <summary>
        /// 2.4.2.4(1): gamma_c of the persistent and transient design situations (value1) or of
        /// the accidental ones (value2).
        /// </summary>
        public virtual double NA_2_4_2_4_1_gammac(SetupValueBaseEc value, CombinationType type)
        {
            var v = (Setup2Values<double, double>)value.AsNad<Setup2Values<double, double>>();
            return type == CombinationType.Accidental ? v.value2 : v.value1;
        }

        /// <summary>
        /// As NA_2_4_2_4_1_gammac, for the gamma_c of the bilinear (BLR) diagram.
        /// </summary>
        public virtual double NA_2_4_2_4_1_gammac_BLR(SetupValueBaseEc value, CombinationType type)
        {
            var v = (Setup2Values<double, double>)value.AsNad<Setup2Values<double, double>>();
            return type == CombinationType.Accidental ? v.value2 : v.value1;
        }

        /// <summary>
        /// 6.2.3(2): the least strut angle, the stored angle.
        /// </summary>
        public virtual double NA_6_2_3_2_ThetaMin(SetupValueBaseEc value, double ved, double fck, double fcd, double sigmacp, double bw, double z)
        {
            return NadConverter.AsDouble(value.AsNad<double>());
        }

        /// <summary>
        /// 7.2(2): k1, the stored factor.
        /// </summary>
        public virtual double NA_7_2_2_K1(SetupValueBaseEc value, IExposureClassesDataEc2 exposureClasses)
        {
            return NadConverter.AsDouble(value.AsNad<double>());
        }

        /// <summary>
        /// 9.5.2(1): the least diameter of the longitudinal bars of a column (value2) where the
        /// rule is on (value1), else null.
        /// </summary>
        public virtual double? NA_9_5_2_1_MinLongReinfDiamColumn(SetupValueBaseEc value, double minCSssDimension)
        {
            var v = (Setup2Values<bool, double>)value.AsNad<Setup2Values<bool, double>>();
            return v.value1 ? v.value2 : (double?)null;
        }

        /// <summary>
        /// J.3(2): k1, the stored factor.
        /// </summary>
        public virtual double NA_J_3_2_K1(SetupValueBaseEc value)
        {
            return NadConverter.AsDouble(value.AsNad<double>());
        }
    }

    /// <summary>
    /// Turns the values the national annex calculators read into numbers.
    /// </summary>
    public static class NadConverter
    {
        public static double AsDouble(object value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}
