using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using PrideZa.Public;
using SyneLin;

namespace PrideZa.ConnectionDataStore
{
	public interface IConnDataStoreUpdater
	{
        /// <summary>
        /// Updates the connection data store based on the provided IdeaProject and connection data store.
        /// </summary>
        int UpdateStore(IIdeaProject ideaProject, IConnectionDataStore connDataStore);

        /// <summary>
        /// Determines whether the specified connection data store needs to be updated.
        /// </summary>
        bool NeedsUpdate(IConnectionDataStore connDataStore);

        /// <summary>
        /// Adds a new connection for the given point using the container and blob storage, and
        /// records it in the store.
        /// </summary>
        void CreateConnectionAtPoint(IContainerStorage containerStorage, IBlobStorage blobStorage, IConnectionPoint connectionPoint, IConnectionDataStore connDataStore);
	}
}
