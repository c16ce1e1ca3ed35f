/*
 * Returns hard-coded tabulated values for column fire resistance checks. Each lookup switches on a
 * FrResistanceType rating from R30 to R240, and two of the three lookups also take one or two
 * numeric parameters. Inside each rating case a chain of threshold tests runs from the smallest
 * band upward and returns the row of the first test that passes. The methods share no state and
 * may be called in any order, and each call builds new tuples and, where a list is returned, a new
 * list. A rating outside the six handled ones throws NotSupportedException, while some parameter
 * combinations beyond the tabulated rows give an empty list instead of an error.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    using System;
    using System.Collections.Generic;

    using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;

    /// <summary>
    /// Class wich provide access to teble for columns with EN 1992-1-2 E.5.
    /// </summary>
    internal static partial class CheckFireResistanceColumnEC2
    {
        /// <summary>
        /// Provide access to Table 5.2a.
        /// Each element of list is : axis_distance of rebar along side a(metre), axis_distance of rebar along side b(metre), nr bar
        /// </summary>
        /// <param name="resistanceType">Type of resistance.</param>
        /// <param name="mi_fi">Mi value coeficient.</param>
        /// <returns>List of axis distance metre.</returns>
        public static IList<Tuple<double, double, int>> Table52a_MoreSides(FrResistanceType resistanceType, double mi_fi)
        {
            // Each rating case tests mi_fi against 0.2 and then 0.5 and otherwise returns its last
            // row, so any value above 0.5, however large, uses that last row; there is no upper
            // limit. Example: R60 with mi_fi 0.4 fails the 0.2 test, passes the 0.5 test and
            // returns the two entries (0.2, 0.036, 0) and (0.3, 0.031, 0).
            switch (resistanceType)
            {
                // Under R30 and R60 the third item of every entry is 0; the value 8 first appears
                // under R90 above 0.5.
                case FrResistanceType.R30:
                {
                    // The 0.2 test must come before the 0.5 test: any value that passes the first
                    // also passes the second, so reversing them would send every mi_fi up to 0.5
                    // to the second band and the lowest row would never be returned.
                    if (mi_fi.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.2, 0.025, 0),                           
                            });
                    // This band returns the same single entry as the one above, so for R30 the
                    // split at 0.2 does not change the result; a value of exactly 0.5 still lands
                    // here and not in the last row.
                    if (mi_fi.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.2, 0.025, 0),                              
                            });
                    // Reached for any mi_fi above 0.5. In this row, as in every two-entry list in
                    // the class, the entry with the larger first value has the smaller second
                    // value: 0.2 pairs with 0.032 and 0.3 with 0.027.
                    return new List<Tuple<double, double, int>>(
                        new Tuple<double, double, int>[]
                        {
                            Tuple.Create<double, double, int>(0.2, 0.032, 0),                             
                            Tuple.Create<double, double, int>(0.3, 0.027, 0),                             
                        });
                }

                // R60 moves from one entry at or below 0.2 to two entries above it, and the second
                // values rise with the band: 0.025, then 0.036 or 0.031, then 0.046 or 0.04.
                case FrResistanceType.R60:
                {
                    if (mi_fi.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.2, 0.025, 0),
                            });
                    if (mi_fi.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.2, 0.036, 0),                              
                                Tuple.Create<double, double, int>(0.3, 0.031, 0),                              
                            });
                    // Above 0.5 the first values also step up, from 0.2 and 0.3 in the middle band
                    // to 0.25 and 0.35 here.
                    return new List<Tuple<double, double, int>>(
                        new Tuple<double, double, int>[]
                        {
                            Tuple.Create<double, double, int>(0.25, 0.046, 0),                   
                            Tuple.Create<double, double, int>(0.35, 0.04, 0),
                        });
                }

                // R90 gives two entries in every band. The third item is 0 everywhere except the
                // last entry above 0.5, (0.45, 0.04, 8), so a caller reading the third item cannot
                // assume one value for the whole list.
                case FrResistanceType.R90:
                {
                    if (mi_fi.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.2, 0.031, 0),
                                Tuple.Create<double, double, int>(0.3, 0.025, 0),
                            });
                    // Example: mi_fi 0.35 fails the 0.2 test, passes this one and returns (0.3,
                    // 0.045, 0) and (0.4, 0.038, 0).
                    if (mi_fi.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.3, 0.045, 0),                               
                                Tuple.Create<double, double, int>(0.4, 0.038, 0),
                            });
                    return new List<Tuple<double, double, int>>(
                        new Tuple<double, double, int>[]
                        {
                            Tuple.Create<double, double, int>(0.35, 0.053, 0),                         
                            Tuple.Create<double, double, int>(0.45, 0.04, 8),
                        });
                }

                // Under R120 the third item differs by band: at or below 0.2 both entries carry 0,
                // while in the 0.5 band and the band above it every entry carries 8.
                case FrResistanceType.R120:
                {
                    if (mi_fi.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.25, 0.04, 0),
                                Tuple.Create<double, double, int>(0.35, 0.035, 0),
                            });
                    if (mi_fi.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.35, 0.045, 8),                              
                                Tuple.Create<double, double, int>(0.45, 0.04, 8),
                            });
                    // Above 0.5 R120 keeps the first values 0.35 and 0.45 of the 0.5 band and
                    // raises only the second values, from 0.045 and 0.04 to 0.057 and 0.051.
                    return new List<Tuple<double, double, int>>(
                        new Tuple<double, double, int>[]
                        {
                            Tuple.Create<double, double, int>(0.35, 0.057, 8),                              
                            Tuple.Create<double, double, int>(0.45, 0.051, 8),
                        });
                }

                // R180 returns a single entry in each band, every one with third item 8; the
                // second value rises from 0.045 to 0.063 to 0.07 as mi_fi moves up through the
                // bands.
                case FrResistanceType.R180:
                {
                    if (mi_fi.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.35, 0.045, 8),
                            });
                    if (mi_fi.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.35, 0.063, 8),
                            });
                    return new List<Tuple<double, double, int>>(
                        new Tuple<double, double, int>[]
                        {
                            Tuple.Create<double, double, int>(0.45, 0.07, 8),
                        });
                }

                // R240 has entries only up to mi_fi 0.5, one in each band: (0.35, 0.061, 8) at or
                // below 0.2 and (0.45, 0.075, 8) up to 0.5. Above that the method returns an empty
                // list, not an exception.
                case FrResistanceType.R240:
                {
                    if (mi_fi.IsLesserOrEqual(0.2))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.35, 0.061, 8),
                            });
                    if (mi_fi.IsLesserOrEqual(0.5))
                        return new List<Tuple<double, double, int>>(
                            new Tuple<double, double, int>[]
                            {
                                Tuple.Create<double, double, int>(0.45, 0.075, 8),
                            });
                    // Any mi_fi above 0.5 with R240 ends here. Example: 0.6 fails both tests and
                    // the caller gets a list with Count 0, so code that reads element 0 without
                    // checking the count would throw.
                    return new List<Tuple<double, double, int>>();
                }

                // Reached for any rating other than the six handled cases, such as an enum value
                // without a case here or an integer cast to FrResistanceType; the method then
                // throws instead of returning an empty list.
                default:
                    {
                        throw new NotSupportedException("Bad type of resistance.");
                    }
            }
        }

        /// <summary>
        /// Provide access to Table 5.2a.
        /// </summary>
        /// <param name="resistanceType">Type of resistance.</param>
        /// <returns>Axis distance - metre.</returns>
        /// <exception cref="NotSupportedException">Bad type of resistance.</exception>
        public static Tuple<double, double> Table52a_OneSide(FrResistanceType resistanceType)
        {
            // Unlike the other two lookups this one takes no load or ratio parameter, returns one
            // tuple rather than a list, and for a handled rating always returns a value, never an
            // empty result.
            switch (resistanceType)
            {
                // R30, R60 and R90 fall through to one shared body, so all three return the same
                // pair (0.155, 0.025); giving one of them a different value needs its own case.
                case FrResistanceType.R30:
                case FrResistanceType.R60:
                case FrResistanceType.R90:
                    {
                        return Tuple.Create<double, double>(0.155, 0.025);
                    }

                // From R120 on, both values grow with the rating: the first goes 0.175, 0.23,
                // 0.295 and the second 0.035, 0.055, 0.07.
                case FrResistanceType.R120:
                    {
                        return Tuple.Create<double, double>(0.175, 0.035);
                    }

                case FrResistanceType.R180:
                    {
                        return Tuple.Create<double, double>(0.23, 0.055);
                    }

                case FrResistanceType.R240:
                    {
                        return Tuple.Create<double, double>(0.295, 0.07);
                    }

                // An unhandled rating throws NotSupportedException with the same message as the
                // other two lookups, so all three methods fail the same way on a bad rating.
                default:
                    {
                        throw new NotSupportedException("Bad type of resistance.");
                    }
            }
        }

        /// <summary>
        /// Provide access to Table 5.2b and Table 5.2c.
        /// </summary>
        /// <param name="resistanceType">Type of resistance.</param>
        /// <param name="ratio">Ratio of sides.</param>
        /// <param name="n">N ed / A c *f cd.</param>
        /// <returns>Axis distance - metre.</returns>
        public static IList<Tuple<double, double>> Table52b(FrResistanceType resistanceType, double ratio, double n)
        {
            // Each case tests n against rising bands and, within a band, ratio against 0.1, 0.5
            // and 1.0, returning at the first test that passes. Apart from the first R30 test,
            // every test also requires ratio at most 1.0, so a ratio above 1.0 cannot move up to a
            // higher n band; it fails every test and ends on the empty list at the end of the
            // case.
            switch (resistanceType)
            {
                // R30 uses n bands of 0.3, 0.5 and 0.7, while every other rating starts with an
                // extra band at 0.15.
                case FrResistanceType.R30:
                    {
                        // This first R30 test ignores ratio, so any n at or below 0.3 returns
                        // (0.15, 0.025) whatever the ratio, even above 1.0.
                        if (n.IsLesserOrEqual(0.3))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.15, 0.025),
                                });
                        // From here on each test checks n and ratio together. For n up to 0.5 R30
                        // has no 0.5 ratio split: ratio up to 0.1 gives two entries, and any ratio
                        // up to 1.0 gives the single entry (0.15, 0.025).
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.03),
                                    Tuple.Create<double, double>(0.25, 0.025),
                                });
                        // Example: n 0.45 with ratio 0.3 fails the previous test on ratio and
                        // stops here with (0.15, 0.025).
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.15, 0.025),
                                });
                        // The n 0.5 tests above already take every n up to 0.5 with ratio up to
                        // 1.0, so only n above 0.5 and up to 0.7 can pass these three tests.
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.3, 0.03),
                                    Tuple.Create<double, double>(0.35, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.03),
                                    Tuple.Create<double, double>(0.25, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.03),
                                    Tuple.Create<double, double>(0.3, 0.025),
                                });
                        // Reached when n is above 0.7, or when n is above 0.3 and ratio is above
                        // 1.0. Example: n 0.4 with ratio 1.2 fails every combined test and returns
                        // an empty list.
                        return new List<Tuple<double, double>>();
                    }

                // R60 uses four n bands, 0.15, 0.3, 0.5 and 0.7, each split by ratio at 0.1, 0.5
                // and 1.0, except the n 0.15 band, which has no split at 0.5.
                case FrResistanceType.R60:
                    {
                        // A row is chosen by the smallest n band whose ratio test also passes. A
                        // failed ratio test sends control to the next test, which is either a
                        // wider ratio range in the same n band or the first ratio range of the
                        // next n band.
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.15, 0.03),
                                    Tuple.Create<double, double>(0.2, 0.025),
                                });
                        // Because there is no 0.5 split at this n band, n 0.1 with ratio 0.3 fails
                        // the test above and returns (0.15, 0.025) here.
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.15, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.04),
                                    Tuple.Create<double, double>(0.3, 0.025),
                                });
                        // Example: n 0.25 with ratio 0.4 fails both n 0.15 tests on n and the
                        // ratio 0.1 test of this band, then passes here and returns (0.15, 0.035)
                        // and (0.2, 0.025).
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.15, 0.035),
                                    Tuple.Create<double, double>(0.2, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.15, 0.03),
                                    Tuple.Create<double, double>(0.2, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.3, 0.04),
                                    Tuple.Create<double, double>(0.5, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.25, 0.035),
                                    Tuple.Create<double, double>(0.35, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.04),
                                    Tuple.Create<double, double>(0.4, 0.025),
                                });
                        // The smallest ratio range at n 0.7 gives a single entry, while the two
                        // wider ranges give two, so the list length is not fixed within a rating.
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.35, 0.04),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.3, 0.05),
                                    Tuple.Create<double, double>(0.6, 0.03),
                                });
                        // Empty for n above 0.7 or for ratio above 1.0.
                        return new List<Tuple<double, double>>();
                    }

                // R90 splits every n band into all three ratio ranges, giving twelve tests. Each
                // returns two entries, except the one for n up to 0.15 with ratio above 0.5 and up
                // to 1.0.
                case FrResistanceType.R90:
                    {
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.04),
                                    Tuple.Create<double, double>(0.25, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.15, 0.035),
                                    Tuple.Create<double, double>(0.2, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.3, 0.04),
                                    Tuple.Create<double, double>(0.4, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.045),
                                    Tuple.Create<double, double>(0.3, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.04),
                                    Tuple.Create<double, double>(0.3, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.05),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.3, 0.045),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.25, 0.04),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        // At n 0.7 the ratio 0.1 row is the only one whose entry with the larger
                        // first value drops to 0.025; the two wider ratio rows end at 0.04 and
                        // 0.045.
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.55, 0.04),
                                    Tuple.Create<double, double>(0.6, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.05),
                                    Tuple.Create<double, double>(0.6, 0.04),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.05),
                                    Tuple.Create<double, double>(0.6, 0.045),
                                });
                        // Empty when n exceeds 0.7 or ratio exceeds 1.0, as for the other ratings.
                        return new List<Tuple<double, double>>();
                    }

                // R120 also has twelve tests. The rows for n up to 0.5 with ratio up to 0.1, and
                // for n up to 0.7 with ratio above 0.5 and up to 1.0, hold a single entry.
                case FrResistanceType.R120:
                    {
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.25, 0.05),
                                    Tuple.Create<double, double>(0.35, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.045),
                                    Tuple.Create<double, double>(0.3, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.2, 0.04),
                                    Tuple.Create<double, double>(0.25, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.4, 0.05),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.3, 0.045),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.25, 0.05),
                                    Tuple.Create<double, double>(0.4, 0.025),
                                });
                        // Example: n 0.4 with ratio 0.05 fails all n 0.15 and n 0.3 tests on n,
                        // then passes here and gets only (0.55, 0.025).
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.45, 0.05),
                                    Tuple.Create<double, double>(0.6, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.45, 0.045),
                                    Tuple.Create<double, double>(0.6, 0.03),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.55, 0.06),
                                    Tuple.Create<double, double>(0.6, 0.045),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.06),
                                    Tuple.Create<double, double>(0.6, 0.05),
                                });
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.6, 0.06),
                                });
                        return new List<Tuple<double, double>>();
                    }

                // R180 has rows in every ratio range for n up to 0.5, but in the n 0.7 band only
                // the ratio range above 0.1 and up to 0.5 has an entry.
                case FrResistanceType.R180:
                    {
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.4, 0.05),
                                    Tuple.Create<double, double>(0.5, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.3, 0.045),
                                    Tuple.Create<double, double>(0.45, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.3, 0.035),
                                    Tuple.Create<double, double>(0.4, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.06),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.45, 0.05),
                                    Tuple.Create<double, double>(0.6, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.45, 0.05),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.55, 0.06),
                                    Tuple.Create<double, double>(0.6, 0.03),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.06),
                                    Tuple.Create<double, double>(0.6, 0.05),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.06),
                                    Tuple.Create<double, double>(0.6, 0.045),
                                });
                        // This explicit empty return matters: without it, n up to 0.7 with ratio
                        // up to 0.1 would pass the next test, whose ratio limit of 0.5 includes
                        // it, and get (0.6, 0.075) instead of an empty list.
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>();
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.6, 0.075),
                                });
                        // Ratio above 0.5 and up to 1.0 in this n band gives an empty list, the
                        // same result as the fallback below.
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>();
                        return new List<Tuple<double, double>>();
                    }

                // R240 returns two entries for each ratio range with n up to 0.3 and one entry for
                // each ratio range with n above 0.3 and up to 0.5; every test in the n 0.7 band
                // returns an empty list.
                case FrResistanceType.R240:
                    {
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.06),
                                    Tuple.Create<double, double>(0.55, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.45, 0.045),
                                    Tuple.Create<double, double>(0.5, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.15) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.4, 0.045),
                                    Tuple.Create<double, double>(0.5, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.55, 0.06),
                                    Tuple.Create<double, double>(0.6, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.55, 0.055),
                                    Tuple.Create<double, double>(0.6, 0.025),
                                });
                        if (n.IsLesserOrEqual(0.3) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.5, 0.04),
                                    Tuple.Create<double, double>(0.6, 0.03),
                                });
                        // Example: n 0.45 with ratio 0.8 fails every n 0.15 and n 0.3 test on n
                        // and the two narrower ratio tests here, then returns the single entry
                        // (0.6, 0.06) from the ratio 1.0 test.
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.6, 0.075),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.6, 0.07),
                                });
                        if (n.IsLesserOrEqual(0.5) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>(
                                new Tuple<double, double>[]
                                {
                                    Tuple.Create<double, double>(0.6, 0.06),
                                });
                        // For n above 0.5 and up to 0.7 every ratio range yields an empty list, so
                        // R240 gives an empty result for any n above 0.5 and for any ratio above
                        // 1.0.
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.1))
                            return new List<Tuple<double, double>>();
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(0.5))
                            return new List<Tuple<double, double>>();
                        if (n.IsLesserOrEqual(0.7) && ratio.IsLesserOrEqual(1.0))
                            return new List<Tuple<double, double>>();
                        return new List<Tuple<double, double>>();
                    }

                // Unhandled ratings throw NotSupportedException here too. Every other path returns
                // a new list, never null, so callers only need to handle an empty list or this
                // exception.
                default:
                    {
                        throw new NotSupportedException("Bad type of resistance.");
                    }
            }
        }
    }
}
