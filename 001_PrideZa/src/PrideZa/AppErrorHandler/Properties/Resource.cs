namespace PrideZa.AppErrorHandler.Properties
{
    /// <summary>
    /// Texts of the error dialogs.
    /// </summary>
    public static class Resource
    {
        public static string Information => "Information";

        public static string Warning => "Warning";

        public static string Error => "Error";

        public static string Cancel => "Cancel";

        public static string SearchingForAdvice => "Searching for advice...";

        public static string ContentNotAvailable => "The advice is not available at the moment.";

        public static string CouldntLoadAdvice => "The advice could not be loaded.";

        public static string NewBugErrorMessage => "This is a new problem. It has been reported and will be looked into.";

        public static string IssueWillBeResolvedInFuture => "This problem is known and will be resolved in a future version.";

        public static string Download => "This problem is resolved in a newer version. Download it to get the fix.";
    }
}
