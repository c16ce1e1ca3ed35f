using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using System.Collections.Generic;

namespace PrideZa.Helpers
{
    /// <summary>
    /// Checkbot extension
    /// </summary>
    internal static class IIdeaLoggerCheckbotEventExtensions
    {
        /// <summary>
        /// Fixed extended-property key under which the IOM version string is attached to every
        /// usage event.
        /// </summary>
        private const int IOMVersionKey = 19;

        /// <summary>
        /// Log IOM upgrade event information. Probability of customer issues.
        /// </summary>
        public static void LogIOMUpgradeEventInformation(this IIdeaLogger ideaLogger, string IOMVersionBefore)
        {
            try
		    {
                var valueDictionary = new Dictionary<int, string>
                {
                    { IOMVersionKey, IOMVersionBefore },
                };
                ideaLogger.LogEventInformation(new IomUpgradeEvent(IOMVersionBefore), extendedProperties: valueDictionary);
			}
			// Do not throw. Logging is not primary. If logging an error happens, we don't know why and we don't want to break customer scenario. Log only.
			catch (System.Exception e)
			{
				ideaLogger.LogWarning("LogEventInformation extension failed", exception: e);
			}
        }

        /// <summary>
        /// Log IOM downgrade event information. Probability of customer issues.
        /// </summary>
        public static void LogIOMDowngradeEventInformation(this IIdeaLogger ideaLogger, string IOMVersionAfter)
        {
            try
		    {
                var valueDictionary = new Dictionary<int, string>
                {
                    { IOMVersionKey, IOMVersionAfter },
                };
                ideaLogger.LogEventInformation(new IomDowngradeEvent(IOMVersionAfter), extendedProperties: valueDictionary);
			}
			// Do not throw. Logging is not primary. If logging an error happens, we don't know why and we don't want to break customer scenario. Log only.
			catch (System.Exception e)
			{
				ideaLogger.LogWarning("LogEventInformation extension failed", exception: e);
			}
        }
    }
}
