namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Shape of a member's cross-section in a typology. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum Shape
    {
    }
}
