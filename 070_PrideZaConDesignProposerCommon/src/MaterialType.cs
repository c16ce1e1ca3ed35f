namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Material kind of a gusset or connecting plate in the operations info. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum MaterialType
    {
    }
}
