/*
 * Supplies national parameter values by reading each stored setup value in a fixed shape, either a
 * pair or a single double, and returning it or one of its parts. The two partial factor methods
 * choose between a stored pair by combination type. The other methods return a stored double
 * unchanged, except the column method, which returns a value only when a stored flag is set.
 */
using GALVENO.Analysis;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.SetupEc2.Nad.Calculators
{
    public class SetupCalcPolishNad : SetupCalcBaseEc2
    {
        public SetupCalcPolishNad()
        {
        }

        /// <summary>
        /// Only CombinationType.Persistent takes value1, and every other type falls to value2; a
        /// stored pair (1.5, 1.2) gives 1.5 for Persistent and 1.2 otherwise.
        /// </summary>
        public override double NA_2_4_2_4_1_gammac(SetupValueBaseEc value, CombinationType type)
        {
            var v = (Setup2Values<double, double>)value.AsNad<Setup2Values<double, double>>();
            return type == CombinationType.Persistent ? //@(PER, ACC)
                v.value1
                :
                v.value2; //@(FIR, SEI)
        }

        public override double NA_2_4_2_4_1_gammac_BLR(SetupValueBaseEc value, CombinationType type)
        {
            var v = (Setup2Values<double, double>)value.AsNad<Setup2Values<double, double>>();
            return type == CombinationType.Persistent ? //@(PER, ACC)
                v.value1
                :
                v.value2; //@(FIR, SEI)
        }

        /// <summary>
        /// The shear and geometry arguments are not used, so the result is the stored double alone.
        /// </summary>
        public override double NA_6_2_3_2_ThetaMin(SetupValueBaseEc value, double ved, double fck, double fcd, double sigmacp, double bw, double z)
        {
            return
                NadConverter.AsDouble(value.AsNad<double>());
        }
        public override double NA_7_2_2_K1(SetupValueBaseEc value, IExposureClassesDataEc2 exposureClasses)
        {
            return
                NadConverter.AsDouble(value.AsNad<double>());
        }

        /// <summary>
        /// A false flag yields null and discards value2; minCSssDimension is never consulted.
        /// </summary>
        public override double? NA_9_5_2_1_MinLongReinfDiamColumn(SetupValueBaseEc value, double minCSssDimension)
        {
            var v = (Setup2Values<bool, double>)value.AsNad<Setup2Values<bool, double>>();
            if (v.value1)
                return v.value2;
            return null;
        }

        public override double NA_J_3_2_K1(SetupValueBaseEc value)
        {
            return
                NadConverter.AsDouble(value.AsNad<double>());
        }
    }
}
