namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Whether a member of a typology passes through the joint (continuous) or ends in it (None).
    /// </summary>
    public enum ContinuityType
    {
        None,
        Left
    }
}
