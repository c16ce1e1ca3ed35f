/*
 * Classifies a batch of cross-section records by which combination groups lack cross-section
 * internal forces, then passes that classification with each record's critical-point result to a
 * subclass-defined AddMessage. Both public overloads do the same work, one taking a plain list and
 * one taking the list held by CombinationListTest. GetCombinationType must run first because every
 * AddMessage call receives the flags it computes. The flags are combined bitwise, so several
 * groups can be reported at once.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GALVENO.Analysis;
    using GALVENO.Services.Concrete.ServicePoint.Results;
    using GALVENO.Services.Setup;

    public abstract class CombinationValidator
    {
        /// <summary>
        /// Checks combinations and adds the message to validation result.
        /// </summary>
        /// <param name="combinations"></param>
        /// <param name="setup"></param>
        public NotInputCombination AddMessagesToResults(List<StateCrossSectionData> combinations, ICalculationSetup setup)
        {
            // Classification covers the whole list before any message is added, so every record
            // receives the same combined flags.
            NotInputCombination combinationEnum = this.GetCombinationType(combinations);

            foreach (var combination in combinations)
            {
                // Called once per record, including records whose internal forces are present.
                this.AddMessage(combination.CalculatedCriticalPoints, combinationEnum, setup);
            }

            return combinationEnum;
        }

        /// <summary>
        /// Checks combinations and adds the message to validation result.
        /// </summary>
        /// <param name="combinations"></param>
        /// <param name="setup"></param>
        public NotInputCombination AddMessagesToResults(CombinationListTest combinations, ICalculationSetup setup)
        {
            NotInputCombination combinationEnum = this.GetCombinationType(combinations.CombinationsTest);

            foreach (var combination in combinations.CombinationsTest)
            {
                this.AddMessage(combination.CalculatedCriticalPoints, combinationEnum, setup);
            }

            return combinationEnum;
        }

        /// <summary>
        /// Add messages for not input combinations
        /// </summary>
        /// <param name="data">result to apply a message</param>
        /// <param name="testNullCombination">recent combinations</param>
        /// <param name="setup">recent calculation setup</param>
        protected abstract void AddMessage(
            ResOneCombiBase data,
            NotInputCombination testNullCombination,
            ICalculationSetup setup);

        /// <summary>
        /// Builds the flags only from records with null CrossSectionInternalForces: the user's
        /// combination type decides which group flag is set, and records with forces present add
        /// nothing. An unmapped combination type throws NotImplementedException.
        /// </summary>
        private NotInputCombination GetCombinationType(IEnumerable<StateCrossSectionData> combinations)
        {
            NotInputCombination combinationType = NotInputCombination.None;
            int nNull = 0;
            foreach (var combination in combinations)
            {
                if (combination.CrossSectionInternalForces == null)
                {
                    nNull++;
                    switch (CombinationHelper.GetCombinationTypeAdvancedMethod(combination.UserInternalForces.CombiType))
                    {
                        case CombinationType.ULS:
                            combinationType |= NotInputCombination.ULS;
                            break;
                        case CombinationType.CharacteristicGroup:
                            combinationType |= NotInputCombination.CharacteristicGroup;
                            break;
                        case CombinationType.PermanentGroup:
                            combinationType |= NotInputCombination.PermanentGroup;
                            break;
                        case CombinationType.FrequentGroup:
                            combinationType |= NotInputCombination.FrequentGroup;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
            }

            // Auto is added only when every record lacks forces, e.g. 3 records with 3 nulls; an
            // empty sequence also matches since 0 equals 0, giving None plus Auto.
            if (combinations.Count() == nNull)
            {
                combinationType |= NotInputCombination.Auto;
            }

            return combinationType;
        }
    }
}
