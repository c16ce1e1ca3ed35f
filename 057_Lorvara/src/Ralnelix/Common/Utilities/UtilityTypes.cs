namespace Ralnelix.Common.Utilities
{
    /// <summary>Which analysis results the link's table file takes (General.GetRevitTdxFilePath).</summary>
    public enum AnalysisResultsType
    {
        None,
        All,
        Filtered
    }

    /// <summary>
    /// What happened to an element shown in the link's changes review (ChangesReviewManagerData);
    /// no line names a member.
    /// </summary>
    public enum ChangeType
    {
    }
}
