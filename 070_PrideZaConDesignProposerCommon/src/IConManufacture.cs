namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// The manufacture of a design item; a reader may create its own implementation (see
    /// ConManufacture.GetTemplate, which a derived type may resolve from elsewhere).
    /// </summary>
    public interface IConManufacture
    {
        /// <summary>
        /// The connection template of the design.
        /// </summary>
        string GetTemplate();
    }
}
