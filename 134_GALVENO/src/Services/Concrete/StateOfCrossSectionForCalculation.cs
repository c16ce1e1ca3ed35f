/*
 * Holds the cracking state to use for serviceability calculations. There is one general state, one
 * for short-term effects and one for long-term effects, along with a time value and flags for
 * which effect durations should be computed. GetStateOfCrossSection picks one of the three states
 * by calculation type. ShortTerm types get the short-term state, LongTerm1 types get the long-term
 * state, and Simplified and Envelope types get the general state. All values are fixed at
 * construction because the setters are private.
 */
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;

namespace GALVENO.Services.Concrete
{
    /// <summary>
    /// Definitions of state of cracking during calculation
    /// </summary>
    public class StateOfCrossSectionForCalculation
    {
        #region constructor

        /// <summary>
        /// Applies one state to all three slots, so GetStateOfCrossSection returns the same value
        /// whatever the calculation type. The flags come only from the SLS type: for example, Long
        /// gives CalculateShorttermEffects false and CalculateLongtermEffects true.
        /// </summary>
        public StateOfCrossSectionForCalculation(StateOfCrackCrossSection stateOfCrackCrossSection, double time, TypeOfSLSCalculation typeOfSLSCalculation)
        {
            StateOfCrossSection = stateOfCrackCrossSection;
            StateOfCrossSectionShorttermEffect = stateOfCrackCrossSection;
            StateOfCrossSectionLongtermEffect = stateOfCrackCrossSection;
            Time = time;

            CalculateShorttermEffects = typeOfSLSCalculation == TypeOfSLSCalculation.ShortANDLongTerm || typeOfSLSCalculation == TypeOfSLSCalculation.Short;
            CalculateLongtermEffects = typeOfSLSCalculation == TypeOfSLSCalculation.ShortANDLongTerm || typeOfSLSCalculation == TypeOfSLSCalculation.Long;
        }

        /// <summary>
        /// Sets the general state to Calculate and stores separate short- and long-term states.
        /// Time is fixed at 4*7*24*3600 = 2,419,200, whatever the caller passes.
        /// </summary>
        public StateOfCrossSectionForCalculation(StateOfCrackCrossSection shorttermeffect, StateOfCrackCrossSection longtermeffect, bool shortSet, bool longSet, TypeOfSLSCalculation typeOfSLSCalculation)
        {
            StateOfCrossSection = StateOfCrackCrossSection.Calculate;
            Time = 4 * 7 * 24 * 3600;
            StateOfCrossSectionShorttermEffect = shorttermeffect;
            StateOfCrossSectionLongtermEffect = longtermeffect;

            // Each effect is computed only when it was explicitly set and the SLS type includes
            // it. For example, shortSet false with ShortANDLongTerm gives short false and long
            // equal to longSet.
            CalculateShorttermEffects = shortSet && (typeOfSLSCalculation == TypeOfSLSCalculation.ShortANDLongTerm || typeOfSLSCalculation == TypeOfSLSCalculation.Short);
            CalculateLongtermEffects = longSet && (typeOfSLSCalculation == TypeOfSLSCalculation.ShortANDLongTerm || typeOfSLSCalculation == TypeOfSLSCalculation.Long);
        }
        #endregion constructor

        public StateOfCrackCrossSection StateOfCrossSection { get; private set; }
        public double Time { get; private set; }

        public StateOfCrackCrossSection StateOfCrossSectionShorttermEffect { get; private set; }
        public StateOfCrackCrossSection StateOfCrossSectionLongtermEffect { get; private set; }

        public bool CalculateShorttermEffects { get; private set; }
        public bool CalculateLongtermEffects { get; private set; }

        /// <summary>
        /// Does not consult the Calculate flags; it only maps the type to a stored state. Any
        /// calculation type not listed, including non-SLS types, throws NotImplementedException.
        /// </summary>
        public StateOfCrackCrossSection GetStateOfCrossSection(CalculationType calculationType)
        {
            switch (calculationType)
            {
                case CalculationType.SLSSTARMonolithicShortTerm:
                    return StateOfCrossSectionShorttermEffect;
                case CalculationType.SLSSTARMonolithicLongTerm1:
                    return StateOfCrossSectionLongtermEffect;
                case CalculationType.SLSSTARMonolithicSimplified:
                    return StateOfCrossSection;

                case CalculationType.SLSPurlinsShortTerm:
                    return StateOfCrossSectionShorttermEffect;
                case CalculationType.SLSPurlinsLongTerm1:
                    return StateOfCrossSectionLongtermEffect;
                case CalculationType.SLSPurlinsSimplified:
                    return StateOfCrossSection;

                case CalculationType.SLSSheetingShortterm:
                    return StateOfCrossSectionShorttermEffect;
                case CalculationType.SLSSheetingLongTerm1:
                    return StateOfCrossSectionLongtermEffect;
                case CalculationType.SLSSheetingEnvelope:
                    return StateOfCrossSection;

                // The simplified sheeting calculation uses the general state, the same as the
                // sheeting envelope.
                case CalculationType.SLSSheetingSimplified:
                    return StateOfCrossSection;

                case CalculationType.SLSPunchingShortTerm:
                    return StateOfCrossSectionShorttermEffect;
                case CalculationType.SLSPunchingLongTerm1:
                    return StateOfCrossSectionLongtermEffect;
                case CalculationType.SLSPunchingEnvelope:
                    return StateOfCrossSection;

                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
