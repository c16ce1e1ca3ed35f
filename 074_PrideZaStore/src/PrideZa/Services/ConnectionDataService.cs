using ConModeler.Data;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Diagnostics;
using System.Threading.Tasks;

namespace PrideZa.Services
{
    /// <summary>
    /// A thin wrapper that logs the working directory and then hands reading or writing to
    /// ConnectionDataContractStorage.
    /// </summary>
    public static class ConnectionDataService
    {
        /// <summary>
        /// Logging instance  
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("prideza.services.connectiondataservice");

        /// <summary>
        /// Reads the <see cref="ConDataContract"/> of a connection in a specific working directory.
        /// </summary>
        /// <param name="connWorkingDir">Connection working directory</param>
        /// <returns></returns>
        public static async Task<ConDataContract> ReadConnectionDataContractAsync(string connWorkingDir)
        {
            ideaLogger.LogDebug($"ReadConnectionDataContract connectionWorkingDir = '{connWorkingDir}'");

            // The second argument is passed as true. What it selects is decided inside the storage
            // class.
            return await ConnectionDataContractStorage.LoadAsync(connWorkingDir, true);
        }

        /// <summary>
        /// Writes the <see cref="ConDataContract"/> of a connection in a specific working directory.
        /// </summary>
        /// <param name="connectionWorkingDir"></param>
        /// <param name="connectionData"></param>
        public static void WriteConnectionDataContract(string connectionWorkingDir, ConDataContract connectionData)
		{
            ideaLogger.LogDebug($"WriteConnectionDataContract connectionWorkingDir = '{connectionWorkingDir}'");

            // Saves the contract as given. Any integrity stamping has to be done before this call;
            // see ISTools.UpdateISInfo in CommitChangesAsync.
            ConnectionDataContractStorage.Save(connectionWorkingDir, connectionData);
        }
    }
}
