namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// How a feature filter applies its feature tag. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum FeatureClauses
    {
    }
}
