/*
 * Maps each FrResistanceType value to hard-coded numeric tables. GetResistanceEntries picks a list
 * of (double, double, int) tuples from one of three bands of alfe, and GetResistanceParameters
 * returns one pair of doubles per type. Both methods switch on the same enum, share no state and
 * can be called in any order. An enum value that has no case throws NotSupportedException with
 * localized message 773.
 */
using System;
using System.Collections.Generic;
using GALVENO;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;

namespace FireResistance
{
    internal static partial class FireResistanceLookup
    {
        /// <summary>
        /// Bands are closed on the upper side through IsLesserOrEqual: alfe 0.2 falls in the first
        /// band, 0.5 in the second, and anything above 0.5, such as 0.51, in the third. Each call
        /// builds a new list, so a caller that changes the result does not affect later calls.
        /// </summary>
        public static IList<Tuple<double, double, int>> GetResistanceEntries(FrResistanceType loadInstallationClas, double alfe)
        {
            switch (loadInstallationClas)
            {
                // For A the first two bands return the same single entry, so any alfe up to 0.5
                // gives (0.2, 0.025, 0).
                case FrResistanceType.A:
                    if (alfe.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.2, 0.025, 0) };
                    else if (alfe.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.2, 0.025, 0) };
                    else
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.2, 0.032, 0), Tuple.Create(0.3, 0.027, 0) };
                case FrResistanceType.B_shape1:
                    if (alfe.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.2, 0.025, 0) };
                    else if (alfe.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.2, 0.036, 0), Tuple.Create(0.3, 0.031, 0) };
                    else
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.25, 0.046, 0), Tuple.Create(0.35, 0.04, 0) };
                // In the two-entry lists the first double rises from the first entry to the second
                // while the second double falls. The last band here is the first place where the
                // int component is 8 rather than 0.
                case FrResistanceType.B_shape2:
                    if (alfe.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.2, 0.031, 0), Tuple.Create(0.3, 0.025, 0) };
                    else if (alfe.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.3, 0.045, 0), Tuple.Create(0.4, 0.038, 0) };
                    else
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.35, 0.053, 0), Tuple.Create(0.45, 0.04, 8) };
                case FrResistanceType.C_shape1:
                    if (alfe.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.25, 0.04, 0), Tuple.Create(0.35, 0.035, 0) };
                    else if (alfe.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.35, 0.045, 8), Tuple.Create(0.45, 0.04, 8) };
                    else
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.35, 0.057, 8), Tuple.Create(0.45, 0.051, 8) };
                case FrResistanceType.C_shape2:
                    if (alfe.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.35, 0.045, 8) };
                    else if (alfe.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.35, 0.063, 8) };
                    else
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.45, 0.07, 8) };
                // For D, an alfe above 0.5 gives an empty list instead of an exception, so a
                // caller that iterates the result sees zero entries.
                case FrResistanceType.D:
                    if (alfe.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.35, 0.061, 8) };
                    else if (alfe.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>() { Tuple.Create(0.45, 0.075, 8) };
                    else
                        return new List<Tuple<double, double, int>>();
                default:
                    throw new NotSupportedException(ErrorMessages.LocalizedMessage(773));
            }
        }

        /// <summary>
        /// Returns one fixed pair per type and does not depend on alfe. A, B_shape1 and B_shape2
        /// share (0.155, 0.025), and both values grow from there through C_shape1 and C_shape2 to
        /// D.
        /// </summary>
        public static Tuple<double, double> GetResistanceParameters(FrResistanceType loadInstallationClas)
        {
            switch (loadInstallationClas)
            {
                case FrResistanceType.A:
                case FrResistanceType.B_shape1:
                case FrResistanceType.B_shape2:
                    return Tuple.Create(0.155, 0.025);
                case FrResistanceType.C_shape1:
                    return Tuple.Create(0.175, 0.035);
                case FrResistanceType.C_shape2:
                    return Tuple.Create(0.230, 0.055);
                case FrResistanceType.D:
                    return Tuple.Create(0.295, 0.07);
                default:
                    throw new NotSupportedException(ErrorMessages.LocalizedMessage(773));
            }
        }
    }
}
