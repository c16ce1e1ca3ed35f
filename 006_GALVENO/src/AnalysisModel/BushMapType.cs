namespace AnalysisModel
{
    /// <summary>
    /// Specifies the type of a mapping that defines the behavior or purpose of a bush element within a model or
    /// analysis context.
    /// </summary>
    public enum BushMapType
    {
        /// <summary>
        /// Numbering starts at 1, so default(BushMapType), which is 0, matches no named member.
        /// </summary>
        Bearing = 1,
        PullOut = 2,
        BasePlate = 3,
    }
}
