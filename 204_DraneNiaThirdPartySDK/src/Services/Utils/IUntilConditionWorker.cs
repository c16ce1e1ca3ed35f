using DraneNia.ThirdParty.SDK.Models.Utils;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Retries an action until it reports success or the cycles of the settings run out.
    /// </summary>
    internal interface IUntilConditionWorker
    {
        bool Execute(Func<bool> condition, UntilConditionWorkerSettings settings);
    }
}
