using PrideZa.Diagnostics;

namespace PrideZa.AppErrorHandler.Interfaces
{
    /// <summary>
    /// Default dialog title and message design of a presentation severity.
    /// </summary>
    public interface ISeveritySelector
    {
        string GetDefaultDialogTitle(LogLevel presentationSeverity);

        MessageDesigns GetMessageDesign(LogLevel presentationSeverity);
    }
}
