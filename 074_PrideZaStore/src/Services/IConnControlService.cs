using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using SyneLin;
using PrideZa.Modules;
using PrideZa.Store.States;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrideZa.Store.Services
{
    /// <summary>
    /// The service offers methods related to handling a single connection.
    /// </summary>
    public interface IConnControlService
    {
        /// <summary>
        /// Writes edited connection point to temp container. It is used before calling AspViewer to show the editor
        /// or a hidden calculation. It does not consider PhisicalModel file.
        /// </summary>
        Task WriteEditedConToTempAsync(IIdeaProject ideaProject, IConnectionPoint cp);

        /// <summary>
        /// UpdateConnectionDataStore
        /// </summary>
        void UpdateConnectionDataStore(IIdeaProject ideaProject, IConnectionPoint connectionPoint);

        /// <summary>
        /// Deletes results for given connection
        /// </summary>
        void DeleteResults(ProjItemConnectionData actualConnState, IIdeaProject ideaProject, IConnectionPoint cp);

        /// <summary>
        /// Makes sure the connection data for the point exists in the project before it is used.
        /// </summary>
        void EnsureConnDataExtracted(IIdeaProject ideaProject, IConnectionPoint connectionPoint);

        /// <summary>
        /// Marks the connection's stored data and results as out of date.
        /// </summary>
        void Invalidate(IIdeaProject ideaProject, IConnectionPoint connectionPoint);

        /// <summary>
        /// Returns the connection points whose connection data is available in the project.
        /// </summary>
        IEnumerable<IConnectionPoint> MakeSureConnectionsExist(IIdeaProject ideaProject, IEnumerable<IConnectionPoint> connectionPoints);
    }
}
