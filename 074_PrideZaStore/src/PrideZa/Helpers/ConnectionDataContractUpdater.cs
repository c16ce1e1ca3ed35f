using ConModeler.Data;
using GALVENO.StructModel.Structure;
using SyneLin;
using SyneLin.IdeaProject;
using PrideZa.AppAutomation;
using PrideZa.Diagnostics;
using PrideZa.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SyneLin.WsLibCssService.LibraryEntities;

namespace PrideZa.Helpers
{
    /// <summary>
    /// Helping class to update data of connection 
    /// </summary>
    public class ConnectionDataContractUpdater
    {
        /// <summary>
        /// Logging instance  
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("prideza.helpers.connectiondatacontractupdater");

        /// <summary>
        /// Helper to store state of ConDataContract
        /// </summary>
        public class CDCState
        {
            /// <summary>
            /// Is the ConnData modified
            /// </summary>
            public bool IsModified { get; set; }

            /// <summary>
            /// Is modifies geometry
            /// </summary>
            public bool IsModifiedGeometry { get; set; }

            /// <summary>
            /// Connection working directory
            /// </summary>
            public string ConnectionWorkingDir { get; set; }

            /// <summary>
            /// ConDataContract of the connection
            /// </summary>
            public ConDataContract ConnectionData { get; set; }
        }
	  
        readonly IIdeaProject myProject;

        readonly ICheckModule<IConnectionPoint> myConClientService;
        /// <summary>
        /// Cache of opened contracts keyed by connection point id. An entry lives until
        /// CommitChangesAsync clears all entries.
        /// </summary>
        private Dictionary<int, CDCState> myDataContractDict = new Dictionary<int, CDCState>();

        /// <summary>
        /// .ctr
        /// </summary>
        /// <param name="project"></param>
        /// <param name="conClientService"></param>
        public ConnectionDataContractUpdater(IIdeaProject project, ICheckModule<IConnectionPoint> conClientService)
        {
            myProject = project;
            myConClientService = conClientService;
        }

        /// <summary>
        /// Reads the <see cref="ConDataContract"/> of a connection
        /// </summary>
        /// <param name="cp">Connection item</param>
        /// <returns></returns>
		public async Task<ConDataContract> ReadConDataContractAsync(IConnectionPoint cp)
		{
            // A repeated read returns the same cached instance, not a fresh load. Edits made to
            // that object are visible to every caller before any commit.
            if (myDataContractDict.TryGetValue(cp.Id, out var cdcState))
			{
                ideaLogger.LogDebug($"ReadConDataContract - returning ConDataContract of connection {cp.Id} - {cp.Name} from cache ");

                return cdcState.ConnectionData;
            }

            string wsDataFile = ConnectionInProjectTools.GetConnectionTempData(myProject, cp, true);
            ConDataContract data = await PrideZa.Services.ConnectionDataService.ReadConnectionDataContractAsync(wsDataFile);

            // With a WsLibEntityRepository, the materials, cross sections and bolt assemblies
            // loaded from the file are replaced by the repository's collections.
            if(myProject.LibraryEntityRepository is WsLibEntityRepository wsLibEntityRepository)
			{
                data.Material = wsLibEntityRepository.WsMaterials;
                data.CrossSection = wsLibEntityRepository.WsCrossSections;
                data.BoltAssembly = wsLibEntityRepository.WsBoltAssemblies;
            }

            CDCState newCDCState = new CDCState()
            {
                IsModified = false,
                ConnectionData = data,
                ConnectionWorkingDir = wsDataFile
            };

            ideaLogger.LogDebug($"ReadConDataContract - storing ConDataContract of connection {cp.Id} - {cp.Name} to cache");

            // Add cannot hit a duplicate key here only because the lookup above returned no entry
            // for this id.
            myDataContractDict.Add(cp.Id, newCDCState);

            return data;
		}

        /// <summary>
        /// Writes a <see cref="ConDataContract"/> prepared cache
        /// </summary>
        /// <param name="cp">Connection item</param>
        /// <param name="contract">The <see cref="ConDataContract"/></param>
        /// <param name="isModifiedGeometry">Geometry has been modified therefore the cached thumbnail will be deleted</param>
        public void WriteConDataContract(IConnectionPoint cp, ConDataContract contract, bool isModifiedGeometry = false)
        {
            ideaLogger.LogDebug($"WriteConDataContract of {cp.Name} {cp.Id} isModifiedGeometry = {isModifiedGeometry}");

            // A contract can be written only after it was read through this updater; otherwise
            // this throws. The cached object is replaced and flagged for the next commit.
            if(myDataContractDict.TryGetValue(cp.Id, out var cdcState))
            {
                cdcState.ConnectionData = contract;
                cdcState.IsModified = true;
                // A later write overwrites the flag, so a write with false after one with true
                // keeps the thumbnails.
                cdcState.IsModifiedGeometry = isModifiedGeometry;
            }
            else
            {
                throw new Exception("The connection data contract has not been opened yet.");
            }
        }

        /// <summary>
        /// This methode commits changes in prepared DCS cache and writes it into the user connection data
        /// </summary>
        public async Task CommitChangesAsync()
		{
            ideaLogger.LogDebug($"CommitChanges");

            // Path of the item currently open in the check module. A committed contract with the
            // same path triggers a refresh of that item.
            string connPath = myConClientService?.GetCurrentItem();

            foreach (var kv in myDataContractDict)
            {
                var dcItem = kv.Value;

                // Delete the corresponding thumbnail if the geometry has been modified.
                if (dcItem.IsModifiedGeometry)
				{
                    // Each connection's thumbnail file, named by its ConnectionID, is deleted so
                    // it is not shown for the old geometry.
                    dcItem.ConnectionData.Connections.Values.ToList().ForEach(v =>
                    {
                        string imagePath = Path.Combine(dcItem.ConnectionWorkingDir, "Thumbnails",
                            v.Header.ConnectionID.ToString() + ".png");

                        if (File.Exists(imagePath))
                        {
                            ideaLogger.LogDebug($"CommitChanges - deleting thumbnail " + imagePath );
                            File.Delete(imagePath);
                        }
                    });
                }

                if (dcItem.IsModified)
                {
					ideaLogger.LogDebug($"CommitChanges - connection {kv.Key} is modified");

					// The integrity stamp is computed before saving, so the written file carries a
					// token and hash that match its content.
					ISTools.UpdateISInfo(dcItem.ConnectionData);

                    ConnectionDataService.WriteConnectionDataContract(dcItem.ConnectionWorkingDir, dcItem.ConnectionData);

                    if (dcItem.ConnectionWorkingDir == connPath && myConClientService != null)
                    {
                        await myConClientService.RefreshCurrentItemAsync();
                    }
                }
            }

            // The cache is emptied after every commit, so the next read loads from disk again.
            // Entries that were only read are dropped too.
            myDataContractDict.Clear();
        }
    }
}
