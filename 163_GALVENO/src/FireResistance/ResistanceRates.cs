/*
 * Maps each FrResistanceType class, D0 to D5, to fixed numeric constants through independent
 * static lookups that share no state and need no call order. One lookup returns a single value per
 * class. Another picks a value from the class plus either a prestress flag or the ratio m1. Two
 * more return a pair per class; the pairs share their first values and differ only in the second.
 * Any class outside D0 to D5 raises NotSupportedException in every method.
 */
using GALVENO;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using System;

namespace FireResistance
{
    internal static class ResistanceRates
    {
        
         /// <summary>
         /// Table 7.1N —Maximum allowable crack widths wmax (in mm)
         /// </summary>
        public static double GetCoefficient(FrResistanceType fr)
        {
            // The values rise with the class, from 0.06 for D0 to 0.175 for D5, so a higher class
            // always yields a larger coefficient.
            switch (fr)
            {
                case FrResistanceType.D0:
                    return 0.06;

                case FrResistanceType.D1:
                    return 0.08;

                case FrResistanceType.D2:
                    return 0.1;
           
                case FrResistanceType.D3:
                    return 0.12;

                case FrResistanceType.D4:
                    return 0.15;

                case FrResistanceType.D5:
                    return 0.175;

                default:
                    // Enum values outside D0 to D5, such as a cast integer, land here and throw
                    // rather than returning a default.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Calculate the minimum area of tension bonded reinforcement
        /// </summary>
        /// <param name="fr">FRI | FRII</param>
        /// <param name="PrestressAccep">Acceptance of prestressing</param>
        /// <param name="m1">wk / wmax</param>
        public static double GetFactor(FrResistanceType fr, bool PrestressAccep, double m1 = double.NaN)
        {
            // Each case tests the prestress flag first, then two m1 ranges: at most 1.5, and above
            // 1.5 up to 2.0. For example, D3 with the flag false and m1 = 1.8 fails the first
            // range, passes the second and returns 0.025.
            switch (fr)
            {
                case FrResistanceType.D0:
                    {
                        // The flag takes priority, so m1 is ignored whenever prestressing is
                        // accepted. This lets callers leave m1 at its NaN default in that case.
                        if (PrestressAccep)
                            return 0.01;
                        // For D0, every branch returns 0.01, so m1 does not change the result for
                        // this class.
                        if (m1.IsLesserOrEqual(1.5))
                            return 0.01;
                        if (m1.IsGreater(1.5) && m1.IsLesserOrEqual(2.0))
                            return 0.01;
                        // Reached when neither m1 range holds, for example m1 = 2.5. Control then
                        // falls to the final return below.
                        break;
                    }
                case FrResistanceType.D1:
                    {
                        if (PrestressAccep)
                            return 0.02;
                        if (m1.IsLesserOrEqual(1.5))
                            return 0.010;
                        if (m1.IsGreater(1.5) && m1.IsLesserOrEqual(2.0))
                            return 0.015;
                        break;
                    }
                case FrResistanceType.D2:
                    {
                        if (PrestressAccep)
                            return 0.03;
                        if (m1.IsLesserOrEqual(1.5))
                            return 0.015;
                        if (m1.IsGreater(1.5) && m1.IsLesserOrEqual(2.0))
                            return 0.02;
                        break;
                    }
                case FrResistanceType.D3:
                    {
                        if (PrestressAccep)
                            return 0.04;
                        if (m1.IsLesserOrEqual(1.5))
                            return 0.02;
                        if (m1.IsGreater(1.5) && m1.IsLesserOrEqual(2.0))
                            return 0.025;
                        break;
                    }

                case FrResistanceType.D4:
                    {
                        if (PrestressAccep)
                            return 0.055;
                        if (m1.IsLesserOrEqual(1.5))
                            return 0.03;
                        if (m1.IsGreater(1.5) && m1.IsLesserOrEqual(2.0))
                            return 0.04;
                        break;
                    }
                case FrResistanceType.D5:
                    {
                        if (PrestressAccep)
                            return 0.065;
                        if (m1.IsLesserOrEqual(1.5))
                            return 0.04;
                        if (m1.IsGreater(1.5) && m1.IsLesserOrEqual(2.0))
                            return 0.05;
                        break;
                    }
                default:
                    // This throw leaves the switch, so unsupported classes never reach the 0.0
                    // return.
                    throw new NotSupportedException();
            }
            // Any supported class whose m1 fits neither range ends here with 0.0 instead of an
            // exception. Callers must not read 0.0 as a looked-up rate.
            return 0.0;
        }

        /// <summary>
        /// Calculate minimum area of tension bonded reinforcement - 7.1N  Table
        /// </summary>
        /// <param name="frs">FRI | FRII</param>
        public static Tuple<double,double> GetBaseRates(FrResistanceType frs)
        {
            // Item1 is 0.15 for D0, 0.18 for D1 and 0.2 from D2 upward. Item2 rises from 0.01 to
            // 0.05.
            switch (frs)
            {
                case FrResistanceType.D0:
                    {
                        return Tuple.Create(0.15,0.01);
                    }
                case FrResistanceType.D1:
                    {
                        return Tuple.Create(0.18, 0.015);
                    }
                case FrResistanceType.D2:
                    {
                        return Tuple.Create(0.2, 0.025);
                    }
                case FrResistanceType.D3:
                    {
                        return Tuple.Create(0.2, 0.035);
                    }

                case FrResistanceType.D4:
                    {
                        return Tuple.Create(0.2, 0.045);
                    }
                case FrResistanceType.D5:
                    {
                        return Tuple.Create(0.2, 0.05);
                    }
                default:
                    // Unsupported classes throw rather than returning an empty pair.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns the same Item1 values as GetBaseRates. Item2 matches what GetFactor returns for
        /// each class when prestressing is accepted, for example 0.055 for D4.
        /// </summary>
        public static Tuple<double, double> GetAlternateRates(FrResistanceType frs)
        {
            switch (frs)
            {
                case FrResistanceType.D0:
                    {
                        return Tuple.Create(0.15, 0.01);
                    }
                case FrResistanceType.D1:
                    {
                        return Tuple.Create(0.18, 0.02);
                    }
                case FrResistanceType.D2:
                    {
                        return Tuple.Create(0.2, 0.03);
                    }
                case FrResistanceType.D3:
                    {
                        return Tuple.Create(0.2, 0.04);
                    }

                case FrResistanceType.D4:
                    {
                        return Tuple.Create(0.2, 0.055);
                    }
                case FrResistanceType.D5:
                    {
                        return Tuple.Create(0.2, 0.065);
                    }
                default:
                    // Same failure rule as the other lookups: an unknown class throws
                    // NotSupportedException.
                    throw new NotSupportedException();
            }
        }
    }
}
