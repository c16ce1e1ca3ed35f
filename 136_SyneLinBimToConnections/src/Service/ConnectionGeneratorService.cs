using GALVENO.StructModel.Structure;
using SyneLin.Common;
using SyneLin.ConnectionBuilder;
using SyneLin.IdeaProject;
using SyneLin.OpenModel.Connection;
using SyneLin.WsBasicTypes;
using PrideZa.Connection;
using Unity;

namespace SyneLin.BimToConnections.Service
{
    /// <summary>
    /// WebService for generating/updating the ConProject from ConncetionPoint and using settings
    /// </summary>
    public class ConnectionGeneratorService : IConGenerator
    {
        private static readonly PrideZa.Diagnostics.IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("checkbot.connectiongeneratorservice");

        /// <summary>
        /// UpdateIdeaConProjectConnection
        /// </summary>
        /// <param name="ideaProject"></param>
        /// <param name="connectionPoint"></param>
        /// <param name="importSettings"></param>
        /// <returns>Returns the result of the update of the connection project.</returns>
        public UpdateConnectionProjResult UpdateIdeaConProject(IIdeaProject ideaProject, IConnectionPoint connectionPoint, IdeaConImportSettings importSettings)
        {
            // Logs the point's name and id before generation, so a failure inside the generator
            // can be traced back to the joint that caused it.
            ideaLogger.LogDebug("UpdateIdeaConProjectConnection : {ConnectionPointName} {ConnectionPointId}", connectionPoint.Name, connectionPoint.Id);
            // The generator's result is returned unchanged; the final argument is passed as true
            // and its meaning rests with ConGenerator.
            var ideaConProjData = ConGenerator.GenerateIdeaConProject(ideaProject, importSettings, connectionPoint, true);
            return ideaConProjData;
        }
    }
}
