namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Whether a member's cross-section is one range (a rolled or welded shape) or two ranges.
    /// </summary>
    public enum IntegralityType
    {
        SINGLE_RANGE,
        DOUBLE_RANGE
    }
}
