/*
 * Adds to the fire resistance check a private lookup that turns one value of the resistance type
 * enum into another value of that same enum.
 */
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Math;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public partial class CheckFireResistanceEC2 : CalculatorBaseEC2, ICheck
    {
        /// <summary>
        /// The switch keeps no state. R90 to R480 map in ascending order onto FF0 to FF90, so R240
        /// returns FF45. Any value not listed, including an FF value passed in, falls to the
        /// discard arm and returns FF0. A result of FF0 therefore cannot show whether the input was
        /// R90 or an unmapped value.
        /// </summary>
        private GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType MapResistanceType(GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType resistanceType) => resistanceType switch
        {
            GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.R90 => GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.FF0,
            GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.R120 => GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.FF15,
            GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.R180 => GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.FF30,
            GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.R240 => GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.FF45,
            GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.R360 => GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.FF60,
            GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.R480 => GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.FF90,
            _ => GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType.FF0,
        };
    }
}
