/*
 * Maps a resistance type, a reinforcement ratio and a load level to a short, hard-coded list of
 * (double, double) points. GetResistancePoints first picks a branch by FrResistanceType. Within
 * that branch it tests loadLevel against rising thresholds and, inside each load band,
 * reinforcementRatio against 0.1, 0.5 and 1, returning on the first test that passes. No state is
 * shared: every call builds a new list, and a type without a branch throws.
 */
using System;
using PointList = System.Collections.Generic.List<System.Tuple<double, double>>;
using IPointList = System.Collections.Generic.IList<System.Tuple<double, double>>;
using GALVENO;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;

namespace FireResistance
{
    static partial class FireResistanceLookup
    {
        /// <summary>
        /// Returns one or two points for the chosen band, or an empty list where the band has no
        /// entry, where loadLevel is above 0.7, or where reinforcementRatio is above 1. In every
        /// two-point list the first component rises and the second falls, for example (0.2, 0.03)
        /// then (0.25, 0.025), so callers can read the list as ascending by its first value. No
        /// first component exceeds 0.6, and every second component lies between 0.025 and 0.075.
        /// Each call returns a fresh list, so a caller may change it without affecting later calls.
        /// </summary>
        public static IPointList GetResistancePoints(
            FrResistanceType resistanceType, 
            double reinforcementRatio,
            double loadLevel)
        {
            // Each case ends in its own unconditional return, so control never falls from one type
            // into the next. Types with no case reach the default branch and throw instead of
            // returning an empty list.
            switch (resistanceType)
            {
                // This type uses load bands of 0.3, 0.5 and 0.7 and has no 0.15 band.
                case FrResistanceType.cD0:
                    // This first band has no reinforcementRatio test. Any loadLevel that passes it
                    // returns the single point, whatever the ratio, and no other range check is
                    // made.
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        return new PointList{
							Tuple.Create(0.15,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.2,  0.03), 
								Tuple.Create(0.25,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.15,  0.025)
							};
                        }
                    }
                    // This is reached only when loadLevel is above the 0.5 band, because every
                    // lower load that passed a test has already returned. The earlier 0.5 tests
                    // can still fail for a ratio above 1, though, and such a load also falls
                    // through to here.
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.3,  0.03), 
							Tuple.Create(0.35,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.7))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.2,  0.03), 
								Tuple.Create(0.25,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(1))
                    {
                        return new PointList{
							Tuple.Create(0.2,  0.03), 
							Tuple.Create(0.3,  0.025)
						};
                    }
                    // This return is reached when loadLevel is above 0.7, or when
                    // reinforcementRatio is above 1 in the 0.5 or 0.7 bands.
                    return new PointList();
                // This type and the remaining ones use four load bands, 0.15, 0.3, 0.5 and 0.7,
                // each with ratio steps 0.1, 0.5 and 1.
                case FrResistanceType.cD1:
                    // A low load and a low ratio take the first match. For example, load 0.1 with
                    // ratio 0.05 returns (0.15, 0.03) and (0.2, 0.025).
                    if(loadLevel.IsLesserOrEqual(0.15))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.15,  0.03), 
								Tuple.Create(0.2,  0.025)
							};
                        }
                    }
                    // This step has no 0.5 ratio split, so any ratio above 0.1 up to 1 at this
                    // load gets the single point.
                    if(loadLevel.IsLesserOrEqual(0.15) && reinforcementRatio.IsLesserOrEqual(1))
                    {
                        return new PointList{
							Tuple.Create(0.15,  0.025)
						};
                    }
                    // This test is reached for loads of 0.15 and below only when the ratio
                    // exceeded 1, in which case the ratio tests fail again. Otherwise loads here
                    // lie above the 0.15 band.
                    if(loadLevel.IsLesserOrEqual(0.3) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.2,  0.04), 
							Tuple.Create(0.3,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.3) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList{
							Tuple.Create(0.15,  0.035), 
							Tuple.Create(0.2,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.15,  0.03), 
								Tuple.Create(0.2,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.3,  0.04), 
								Tuple.Create(0.5,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.25,  0.035), 
								Tuple.Create(0.35,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.2,  0.04), 
								Tuple.Create(0.4,  0.025)
							};
                        }
                    }
                    // At load 0.7 a ratio of 0.1 or less gets a single point, while higher ratios
                    // get two.
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.5,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.7))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.35,  0.04), 
								Tuple.Create(0.55,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.7))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.3,  0.05), 
								Tuple.Create(0.6,  0.03)
							};
                        }
                    }
                    // This return is reached for loadLevel above 0.7 or reinforcementRatio above
                    // 1.
                    return new PointList();
                // The order of tests is lowest load first and, within a load, lowest ratio first.
                // Moving any test earlier would let a wider condition catch inputs meant for a
                // narrower band.
                case FrResistanceType.cD2:
                    if(loadLevel.IsLesserOrEqual(0.15) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.2,  0.04), 
							Tuple.Create(0.25,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.15))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.15,  0.035), 
								Tuple.Create(0.2,  0.025)
							};
                        }
                    }
                    // At the lowest load a ratio from just over 0.5 up to 1 gets only the single
                    // point (0.2, 0.025).
                    if(loadLevel.IsLesserOrEqual(0.15))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.2,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.3,  0.04), 
								Tuple.Create(0.4,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.2,  0.045), 
								Tuple.Create(0.3,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.2,  0.04), 
								Tuple.Create(0.3,  0.025)
							};
                        }
                    }
                    // The tests mix combined conditions joined with && and nested ifs, but both
                    // forms need the same two conditions to pass before returning.
                    if(loadLevel.IsLesserOrEqual(0.5) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.5,  0.05), 
							Tuple.Create(0.55,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.3,  0.045), 
								Tuple.Create(0.55,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.25,  0.04), 
								Tuple.Create(0.55,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.55,  0.04), 
							Tuple.Create(0.6,  0.025)
						};
                    }
                    // At load 0.7 the second component stays at 0.04 or higher in both points,
                    // unlike the lower bands, which end at 0.025.
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList{
							Tuple.Create(0.5,  0.05), 
							Tuple.Create(0.6,  0.04)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(1))
                    {
                        return new PointList{
							Tuple.Create(0.5,  0.05), 
							Tuple.Create(0.6,  0.045)
						};
                    }
                    // This return is reached for loadLevel above 0.7 or reinforcementRatio above
                    // 1.
                    return new PointList();
                // Compared at the same load and ratio, most bands here have larger first
                // components than the matching bands of the earlier types.
                case FrResistanceType.cD3:
                    if(loadLevel.IsLesserOrEqual(0.15) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.25,  0.05), 
							Tuple.Create(0.35,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.15) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList{
							Tuple.Create(0.2,  0.045), 
							Tuple.Create(0.3,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.15))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.2,  0.04), 
								Tuple.Create(0.25,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.4,  0.05), 
								Tuple.Create(0.55,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList{
							Tuple.Create(0.3,  0.045), 
							Tuple.Create(0.55,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.25,  0.05), 
								Tuple.Create(0.4,  0.025)
							};
                        }
                    }
                    // This band returns a single point for ratios of 0.1 or less. Higher ratios at
                    // the same load get two points.
                    if(loadLevel.IsLesserOrEqual(0.5) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.55,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.45,  0.05), 
								Tuple.Create(0.6,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5) && reinforcementRatio.IsLesserOrEqual(1))
                    {
                        return new PointList{
							Tuple.Create(0.45,  0.045), 
							Tuple.Create(0.6,  0.03)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.55,  0.06), 
							Tuple.Create(0.6,  0.045)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList{
							Tuple.Create(0.5,  0.06), 
							Tuple.Create(0.6,  0.05)
						};
                    }
                    // The highest band of this type is a single point, (0.6, 0.06).
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(1))
                    {
                        return new PointList{
							Tuple.Create(0.6,  0.06)
						};
                    }
                    // This return is reached for loadLevel above 0.7 or reinforcementRatio above
                    // 1.
                    return new PointList();
                // This type follows the same four load bands, but in its highest load band two of
                // the three ratio steps return an empty list.
                case FrResistanceType.cD4:
                    if(loadLevel.IsLesserOrEqual(0.15))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.4,  0.05), 
								Tuple.Create(0.5,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.15))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.3,  0.045), 
								Tuple.Create(0.45,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.15))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.3,  0.035), 
								Tuple.Create(0.4,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.5,  0.06), 
								Tuple.Create(0.55,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList{
							Tuple.Create(0.45,  0.05), 
							Tuple.Create(0.6,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.45,  0.05), 
								Tuple.Create(0.55,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.55,  0.06), 
							Tuple.Create(0.6,  0.03)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.5) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList{
							Tuple.Create(0.5,  0.06), 
							Tuple.Create(0.6,  0.05)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.5,  0.06), 
								Tuple.Create(0.6,  0.045)
							};
                        }
                    }
                    // At load 0.7 a ratio of 0.1 or less returns an empty list on purpose. This
                    // differs from the out-of-range fall-through only in how it is reached, so
                    // callers cannot tell the two apart.
                    if(loadLevel.IsLesserOrEqual(0.7))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList();
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.7))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.6,  0.075)
							};
                        }
                    }
                    // A ratio above 0.5 up to 1 at this load also yields an empty list.
                    if(loadLevel.IsLesserOrEqual(0.7))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList();
                        }
                    }
                    return new PointList();
                // In this type the 0.5 band returns single points whose second component falls as
                // the ratio rises: 0.075, then 0.07, then 0.06.
                case FrResistanceType.cDNA:
                    if(loadLevel.IsLesserOrEqual(0.15) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList{
							Tuple.Create(0.5,  0.06), 
							Tuple.Create(0.55,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.15) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList{
							Tuple.Create(0.45,  0.045), 
							Tuple.Create(0.5,  0.025)
						};
                    }
                    if(loadLevel.IsLesserOrEqual(0.15))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.4,  0.045), 
								Tuple.Create(0.5,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.55,  0.06), 
								Tuple.Create(0.6,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.55,  0.055), 
								Tuple.Create(0.6,  0.025)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.3))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.5,  0.04), 
								Tuple.Create(0.6,  0.03)
							};
                        }
                    }
                    // From here up, every point has a first component of 0.6.
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.1))
                        {
                            return new PointList{
								Tuple.Create(0.6,  0.075)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(0.5))
                        {
                            return new PointList{
								Tuple.Create(0.6,  0.07)
							};
                        }
                    }
                    if(loadLevel.IsLesserOrEqual(0.5))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList{
								Tuple.Create(0.6,  0.06)
							};
                        }
                    }
                    // All three ratio steps of the 0.7 band return empty lists, the same result as
                    // the final fall-through.
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(0.1))
                    {
                        return new PointList();
                    }
                    if(loadLevel.IsLesserOrEqual(0.7) && reinforcementRatio.IsLesserOrEqual(0.5))
                    {
                        return new PointList();
                    }
                    if(loadLevel.IsLesserOrEqual(0.7))
                    {
                        if(reinforcementRatio.IsLesserOrEqual(1))
                        {
                            return new PointList();
                        }
                    }
                    // This return is reached for loadLevel above 0.7 or reinforcementRatio above
                    // 1.
                    return new PointList();
                // Any other FrResistanceType value, including one cast from an undefined integer,
                // ends here.
                default:
                    // The message text is fetched from ErrorMessages with the number passed in,
                    // and the exception carries that text to the caller.
                    throw new System.NotSupportedException(
                        ErrorMessages.c1e8a1deb8085032983d832a564241871(773));
            }
        }
    }
}
