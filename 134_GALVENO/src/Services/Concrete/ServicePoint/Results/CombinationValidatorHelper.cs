/*
 * Static predicates that read a NotInputCombination flag value: each returns false when the value
 * is zero and otherwise reports whether it shares at least one bit with the member it tests, with
 * Fundamental, QuasiPermanent, Characteristic, Frequent and NullAll each tested by its own method.
 */
using System.Resources;
using System.Windows;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public static class CombinationValidatorHelper
    {
        /// <summary>
        /// Test fundamental combination
        /// </summary>
        /// <param name="testNullCombination"></param>
        /// <returns></returns>
        public static bool IsFundamentalNull(NotInputCombination testNullCombination)
        {
            // The zero guard gives the same false that the bitwise test would give for an empty
            // value, making the empty case explicit.
            if (testNullCombination == 0)
                return false;
            // A value combining Fundamental with other members still returns true here, since only
            // the bits of Fundamental are examined.
            return (testNullCombination & NotInputCombination.Fundamental) != 0 ;
        }

        /// <summary>
        ///  Test quasi permanent combination
        /// </summary>
        /// <param name="testNullCombination"></param>
        /// <returns></returns>
        public static bool IsQuasiPermanentNull(NotInputCombination testNullCombination)
        {
            if (testNullCombination == 0)
                return false;
            return (testNullCombination & NotInputCombination.QuasiPermanent) != 0;
        }

        /// <summary>
        /// Test characteristics combination
        /// </summary>
        /// <param name="testNullCombination"></param>
        /// <returns></returns>
        public static bool IsCharacteristicsNull(NotInputCombination testNullCombination)
        {
            if (testNullCombination == 0)
                return false;
            return (testNullCombination & NotInputCombination.Characteristic) != 0;
        }

        /// <summary>
        /// Test frequent combination
        /// </summary>
        /// <param name="testNullCombination"></param>
        /// <returns></returns>
        public static bool IsFrequentNull(NotInputCombination testNullCombination)
        {
            if (testNullCombination == 0)
                return false;
            return (testNullCombination & NotInputCombination.Frequent) != 0;
        }

        /// <summary>
        /// Test ALL combination
        /// </summary>
        /// <param name="testNullCombination"></param>
        /// <returns></returns>
        public static bool AreAllCombinationsNull(NotInputCombination testNullCombination)
        {
            if (testNullCombination == 0)
                return false;
            // Like the others this tests for any bit shared with NullAll, not for every bit of
            // NullAll being set.
            return (testNullCombination & NotInputCombination.NullAll) != 0;
        }
    }
}
