namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Kind of a general plate in the operations info. No caller names a value; stored values pass through as numbers.
    /// </summary>
    public enum GeneralPlateType
    {
    }
}
