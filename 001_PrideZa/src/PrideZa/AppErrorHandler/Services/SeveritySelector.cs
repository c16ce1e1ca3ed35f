using System.Diagnostics.CodeAnalysis;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.AppErrorHandler.Properties;
using PrideZa.Diagnostics;

namespace PrideZa.AppErrorHandler.Services
{
    /// <summary>
    /// Provides help methods to get default dialog title or message design.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SeveritySelector : ISeveritySelector
    {
        /// <summary>
        /// Get default dialog title based on presentation level.
        /// </summary>
        /// <param name="presentationSeverity">Provided presentation severity.</param>
        /// <returns>Default dialog title.</returns>
        public string GetDefaultDialogTitle(LogLevel presentationSeverity)
        {
            // Critical and unknown levels share the error title.
            switch (presentationSeverity)
            {
                case LogLevel.Information:
                    return Resource.Information;
                case LogLevel.Warning:
                    return Resource.Warning;
                case LogLevel.Error:
                    return Resource.Error;
                case LogLevel.Critical:
                    return Resource.Error;
                default:
                    return Resource.Error;
            }
        }

        /// <summary>
        /// Get message design based on provided presentation severity.
        /// </summary>
        /// <param name="presentationSeverity">Provided presentation severity.</param>
        /// <returns>Message design.</returns>
        public MessageDesigns GetMessageDesign(LogLevel presentationSeverity)
        {
            // Information is drawn with the warning design. Every level above warning, and any
            // unlisted one, uses the error design.
            switch (presentationSeverity)
            {
                case LogLevel.Information:
                case LogLevel.Warning:
                    return MessageDesigns.Warning;
                case LogLevel.Error:
                    return MessageDesigns.Error;
                case LogLevel.Critical:
                    return MessageDesigns.Error;
                default:
                    return MessageDesigns.Error;
            }
        }
    }
}
