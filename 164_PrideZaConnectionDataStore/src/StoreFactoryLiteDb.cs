/*
 * Builds LiteDB-backed connection data stores and logs each request. A store is built either over
 * an existing directory or over a project's temporary connections directory. Each call constructs
 * a fresh ConnDataStoreLiteDB and returns it already connected, keeping no reference to it.
 */
using PrideZa.Diagnostics;
using SyneLin;
using System;
using System.IO;

namespace PrideZa.ConnectionDataStore
{
	public class StoreFactoryLiteDb : IStoreFactory
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.datastore.storefactorylitedb");

        public IConnectionDataStore GetStore(string connectionString)
        {
            ideaLogger.LogDebug("GetStore connectionString = '" + connectionString + "'");

            // No directory is created here, so a missing path throws before any store exists.
            if (!Directory.Exists(connectionString))
            {
                throw new Exception($"Directory '{connectionString}' doesn't exist");
            }

            ConnDataStoreLiteDB dataStore = new ConnDataStoreLiteDB();
            dataStore.Connect(connectionString);
            return dataStore;
        }

        public IConnectionDataStore GetStore(IIdeaProject ideaProject)
        {
            ideaLogger.LogDebug("GetStore connectionString ProjectId = '{ProjectId}' '{ProjectTempDir}'", ideaProject?.ProjectInfo?.ProjectId, ideaProject?.ProjectLocation?.TempDir);

            // Create in Temp dir
            ConnDataStoreLiteDB dataStore = new ConnDataStoreLiteDB();
            // Loading must come first: the project's content goes into the store, and then its
            // ConnectionsTempDir is used as the connection string.
            dataStore.LoadDbFromProject(ideaProject);
            dataStore.Connect(ideaProject.ProjectLocation.ConnectionsTempDir);
            return dataStore;
        }
    }
}
