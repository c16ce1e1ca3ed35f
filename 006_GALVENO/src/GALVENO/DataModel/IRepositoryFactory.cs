namespace GALVENO.DataModel
{
    /// <summary>
    /// Generic repository factory interface
    /// </summary>
    public interface IRepositoryFactory
    {
        /// <summary>
        /// Opens a repository from the given connection string.
        /// </summary>
        IRepository Create(string connectionString);
    }
}
