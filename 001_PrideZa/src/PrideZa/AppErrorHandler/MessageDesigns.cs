namespace PrideZa.AppErrorHandler
{
    /// <summary>
    /// The look of an error dialog.
    /// </summary>
    public enum MessageDesigns
    {
        Warning,
        Error
    }
}
