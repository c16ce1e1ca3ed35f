namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Static behaviour of a member in a member filter. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum StaticBehaviourType
    {
    }
}
