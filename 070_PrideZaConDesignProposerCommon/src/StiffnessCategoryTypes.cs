namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Stiffness category of a connection part. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum StiffnessCategoryTypes
    {
    }
}
