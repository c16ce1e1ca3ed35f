using DraneNia.ThirdParty.SDK.Models.Utils;
using System;
using System.Threading;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Calls the condition up to MaximumCycles times, sleeping TimeoutInMilliseconds between calls;
    /// true as soon as the condition holds, false when every cycle failed.
    /// </summary>
    internal sealed class UntilConditionWorker : IUntilConditionWorker
    {
        public bool Execute(Func<bool> condition, UntilConditionWorkerSettings settings)
        {
            for (int cycle = 0; cycle < settings.MaximumCycles; cycle++)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(settings.TimeoutInMilliseconds);
            }
            return false;
        }
    }
}
