/*
 * Declares a repository contract that exposes container storage and lets callers check, commit,
 * close and modify.
 */
namespace GALVENO.DataModel
{
    /// <summary>
    /// Repository interface
    /// </summary>
    public interface IRepository
    {
        IContainerStorage ContStorage { get; }
        bool IsOpened();
        void Commit();
        void Close();
        void Modify(object obj);
    }
}
