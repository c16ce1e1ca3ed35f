namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Kind of the anchoring in the operations info. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum AnchoringType
    {
    }
}
