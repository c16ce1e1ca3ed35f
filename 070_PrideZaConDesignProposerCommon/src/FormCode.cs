namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Form of a member's cross-section in a typology; Any matches every form in a required typology.
    /// </summary>
    public enum FormCode
    {
        Unknown,
        Any
    }
}
