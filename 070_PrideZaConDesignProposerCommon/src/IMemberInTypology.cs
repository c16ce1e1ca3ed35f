namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// A member of a connection typology: the bearing member or a connected member.
    /// </summary>
    public interface IMemberInTypology
    {
        CssData CssMetaData { get; set; }
    }
}
