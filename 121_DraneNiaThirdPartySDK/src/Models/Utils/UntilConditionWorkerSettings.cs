/*
 * Holds a validated timeout in milliseconds and a cycle count for an until-condition worker, with
 * named presets.
 */
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.SDK.Models.Utils
{
    /// <summary>
    /// For building <see cref="IUntilConditionWorker"/>.
    /// </summary>
    internal sealed class UntilConditionWorkerSettings
    {
        /// <summary>
        /// With the parameterless constructor, both defaults give 50 ms and 50 cycles.
        /// </summary>
        private const int defaultTimeoutInMilliseconds = 50;
        private const int defaultMaximumCycles = 50;

        internal UntilConditionWorkerSettings() : this(defaultTimeoutInMilliseconds, defaultMaximumCycles)
        { }

        internal UntilConditionWorkerSettings(int timeoutInMilliseconds) : this(timeoutInMilliseconds, defaultMaximumCycles)
        { }

        /// <summary>
        /// Zero is allowed for the timeout but not for the cycle count.
        /// </summary>
        internal UntilConditionWorkerSettings(int timeoutInMilliseconds, int maximumCycles)
        {
            if(timeoutInMilliseconds < 0)
            {
                throw new ArgumentOutOfRangeException($"{nameof(timeoutInMilliseconds)} has to be greater or equal than 0");
            }
            if(maximumCycles <= 0)
            {
                throw new ArgumentOutOfRangeException($"{nameof(maximumCycles)} has to be greater than 0");
            }
            TimeoutInMilliseconds = timeoutInMilliseconds;
            MaximumCycles = maximumCycles;
        }

        internal int TimeoutInMilliseconds { get; }
        internal int MaximumCycles { get; }

        /// <summary>
        /// Default and WriteData are identical: 50 ms and 50 cycles.
        /// </summary>
        internal static UntilConditionWorkerSettings Default()
        { return new UntilConditionWorkerSettings(); }

        /// <summary>
        /// The largest preset: 100 ms timeout with 1,000,000 cycles.
        /// </summary>
        internal static UntilConditionWorkerSettings Infinite()
        { return new UntilConditionWorkerSettings(100, 1000000); }

        /// <summary>
        /// Only the timeout drops, to 15 ms; the cycle count stays at the default 50.
        /// </summary>
        internal static UntilConditionWorkerSettings ReadData()
        { return new UntilConditionWorkerSettings(15); }

        internal static UntilConditionWorkerSettings WriteData()
        { return Default(); }
    }
}
