namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Category of a connection part. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum ConPartCategoryTypes
    {
    }
}
