namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Rigidity of a member's connection in a typology. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum ConnectionRigidity
    {
    }
}
