/*
 * Shared analysis defaults read as constants: times in seconds, a creep coefficient, a strain
 * value and zero-based index defaults.
 */
namespace GALVENO.Analysis
{
    public class DefaultValues
    {
        public DefaultValues()
        {
        }

        public const double DefinedStrain = 0.5;

        // 28 days in seconds
        public const double Time = 2419200.0;

        // 36500 days in seconds
        public const double InfTime = 3153600000.0;

        /// <summary>
        /// Zero seconds is the start of the time axis, below Time and InfTime.
        /// </summary>
        public const double ZeroTime = 0.0;

        public const double DefaultCreepCoeff = 2.5;

        public const int DesignMemberSpanIndex = 0;

        public const int DesignMemberTimeAxisIndex = 0;
    }
}
