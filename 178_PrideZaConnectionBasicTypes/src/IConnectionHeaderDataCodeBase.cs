namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Code-specific settings of a connection header; each design code adds its own.
    /// </summary>
    public interface IConnectionHeaderDataCodeBase
    {
    }
}
