/*
 * Contract exposing a command that takes a string parameter, plus a project file extension.
 */
namespace PrideZa.ConProjectManager
{
    public interface IProjectConnectionsVM
    {
        void ExecuteNorm(string paramVal);

        string IdeaProjExt { get; }
    }
}
