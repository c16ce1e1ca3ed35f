/*
 * Supplies timers for ISystemResourcesFactory users, building a new TimerUI on each call.
 */
using ConDesignBrowserUI.Utilities;
using PrideZa.Common.Tools;

namespace ConDesignBrowserUI
{
    internal class SystemResourcesFactory : ISystemResourcesFactory
    {
        public ITimer CreateTimer()
        {
            return new TimerUI();
        }
    }
}
