using GALVENO.StructModel.Structure;
using PrideZa.ConnectionChecks.ConnectionPlugIn.Service;
using System.Threading.Tasks;
using SyneLin.OpenModel.Connection;
using System.Threading;

namespace PrideZa.Store.Services
{
    /// <summary>
    /// Runs connection calculations without showing an editor.
    /// </summary>
    public interface IConnHiddenCalcService
    {
        /// <summary>
        /// Gets calculation results of single connection
        /// </summary>
        Task<ConnectionResultsData> CalculateAsync(IConnectionInProject connectionInProject, CancellationToken cancellationToken);

        /// <summary>
        /// Obtain entire CBR of connection form Server
        /// </summary>
        Task<ConnectionData> GetConnectionModelAsync(IConnectionInProject connectionInProject);
        /// <summary>
        /// Returns all data of the connection as a string.
        /// </summary>
        Task<string> GetAllConnectionDataAsync(IConnectionInProject connectionInProject);
    }
}
