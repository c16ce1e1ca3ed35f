/*
 * Keeps per-connection-point records, connection data, check results, thumbnails, templates and a
 * version file in one LiteDB file named Connections.db inside a working directory. Connect opens
 * that file and binds three collections, and the instance data methods depend on it, because Db
 * and the collections stay null until then. Disconnect commits, disposes and clears them. A
 * ConnectionRecord, unique per connection point id, links through its ConnIdentifier Guid to a
 * ConDataRecord, a ConResultRecord and file storage entries whose ids contain that Guid. Store,
 * DeleteAllConnectionData and both Update overloads wrap their writes in a transaction, and some
 * thumbnail file work runs after that commit. LoadDbFromProject and SaveDbToProject copy the file
 * between the project's connections folder and its temporary folder, closing and reopening an open
 * database around the copy.
 */
using GALVENO.Common.Tools;
using GALVENO.StructModel.Structure;
using ConModeler.Data;
using SyneLin;
using SyneLin.Connections.Topology;
using SyneLin.OpenModel.Connection;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionDataStore.Model;
using PrideZa.Diagnostics;
using LiteDB;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace PrideZa.ConnectionDataStore
{
	/// <summary>
	/// Data store for connection data, checks and thumbnails
	/// </summary>
	public class ConnDataStoreLiteDB : IConnectionDataStore, IDisposable
	{
		/// <summary>
		/// Shared by the static helpers and by all instances; it is created once in the static
		/// constructor.
		/// </summary>
		private static readonly IIdeaLogger ideaLogger;

		/// <summary>
		/// Record format versions. Store writes Current, which is 3, into the Version of each
		/// ConnectionRecord it inserts or updates.
		/// </summary>
		public enum Versions
		{
			Undefined = 0,
			Version1,
			Version2,
			Current = 3
		}

		/// <summary>
		/// Collection names bound in Connect. Renaming them would make the data already in an
		/// existing file invisible to this class.
		/// </summary>
		private const string ConDataCollectionId = "conndata";
		private const string ResultCollectionId = "checkresult";
		private const string ConnectionCollectionId = "connection";
		/// <summary>
		/// File storage id of the JSON document that GetDbInfo reads and SetDbInfo writes.
		/// </summary>
		private const string DbInfoFileId = "dbinfo";
		private const string Thumbnails = "thumbnails";
		private const string Templates = "templates";
		/// <summary>
		/// Set by the first Dispose call, so later calls do nothing.
		/// </summary>
		private bool disposedValue;

		/// <summary>
		/// StoreFileName
		/// </summary>
		public const string StoreFileName = "Connections.db";

		/// <summary>
		/// Null while disconnected. Connect and Disconnect use it as the connected flag, and the
		/// data methods assume it is set.
		/// </summary>
		private LiteDatabase Db;

		/// <summary>
		/// Built once per instance and passed to every LiteDatabase that Connect opens, so the
		/// custom JSON mappings apply after each reconnect.
		/// </summary>
		private readonly BsonMapper Mapper;
		/// <summary>
		/// Assigned only in Connect; each reconnect replaces them with collections of the newly
		/// opened database.
		/// </summary>
		private ILiteCollection<ConDataRecord> ConnDataCollection { get; set; }
		private ILiteCollection<ConResultRecord> ResultDataCollection { get; set; }
		private ILiteCollection<ConnectionRecord> ConnectionCollection { get; set; }

		/// <summary>
		/// AllowNamedFloatingPointLiterals lets NaN and infinities in ConnData, check results and
		/// DbInfo round-trip as JSON strings such as "NaN" instead of making the serializer throw.
		/// </summary>
		private static readonly JsonSerializerOptions SerializerOptions;

		static ConnDataStoreLiteDB()
		{
			ideaLogger = IdeaDiagnostics.GetLogger("con.datastore.conndatastorelitedb");
			SerializerOptions = new JsonSerializerOptions()
			{
				NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals
			};
		}

		#region IConDataStore

		/// <summary>
		/// Working directory passed to Connect, or empty while disconnected. CopyDbFilesSafe reads
		/// it to know whether and where to reconnect.
		/// </summary>
		private string ConnectionString { get; set; } = string.Empty;

		/// <summary>
		/// Guards connecting, disconnecting and copying. C# lock is reentrant, so CopyDbFilesSafe
		/// and LoadDbFromProject can call Connect and Disconnect while already holding it.
		/// </summary>
		private readonly object dbInitLock = new object();

		public ConnDataStoreLiteDB()
		{
			// Opens nothing; data calls cannot be used until Connect has run.
			Mapper = CreateMapper();
		}

		/// <summary>
		/// Deletes the database files in the connections and temporary connections folders of the project
		/// </summary>
		public static void ResetDbFiles(IIdeaProject ideaProject)
		{
			ideaLogger.LogDebug("ResetDbFiles called - deleting Connections.db from " + ideaProject.ProjectLocation.ConnectionsDir);

			// Removes the temporary folder's copy first, then the copy in ConnectionsDir. A
			// missing file in either folder is skipped.
			DeleteDbFiles(ideaProject);

			string dbFilePath = Path.Combine(ideaProject.ProjectLocation.ConnectionsDir, StoreFileName);
			if (File.Exists(dbFilePath))
				DiskOperations.DeleteFile(dbFilePath);
		}

		/// <summary>
		/// Deletes the database file in the temporary connections folder of the project
		/// </summary>
		public static void DeleteDbFiles(IIdeaProject ideaProject)
		{
			ideaLogger.LogDebug("DeleteDbFiles called - deleting Connections.db from " + ideaProject.ProjectLocation.ConnectionsDir);

			// Only the file in the temporary folder is deleted; the copy in the project folder
			// stays.
			string dbFilePath = Path.Combine(ideaProject.ProjectLocation.ConnectionsTempDir, StoreFileName);
			if (File.Exists(dbFilePath))
				DiskOperations.DeleteFile(dbFilePath);
		}

		/// <summary>
		/// Connect to the working directory
		/// </summary>
		/// <param name="connectionString">working directory</param>
		///  <exception cref="Exception">when store connected</exception>
		public void Connect(string connectionString)
		{
			ideaLogger.LogDebug($"Connect connectionString = '{connectionString}'");
			lock (dbInitLock)
			{
				// Allows one open database per instance. A second Connect without a Disconnect
				// throws and keeps the current database.
				if (Db != null)
				{
					throw new Exception($"Store is connected to database '{ConnectionString}'");
				}

				// The argument is a directory, not a LiteDB connection string; the file name is
				// appended below.
				if (!Directory.Exists(connectionString))
				{
					throw new Exception($"ConnDataStoreLiteDB - passed working directory '{connectionString}' doesn't exist");
				}

				string dbPath = Path.Combine(connectionString,StoreFileName);
				bool existingDatabase = File.Exists(dbPath);
				ideaLogger.LogDebug($"Connect dbPath = '{dbPath}' existing database = '{existingDatabase}'");
				// Opens the file in LiteDB's shared connection mode. The Mapper supplies the JSON
				// mappings for ConnData and ConnectionCheckRes.
				Db = new LiteDatabase(@"Filename=" + dbPath + ";Connection=shared", Mapper);

				ConnDataCollection = Db.GetCollection<ConDataRecord>(ConDataCollectionId);
				ConnDataCollection.EnsureIndex(i => i.Id);

				ResultDataCollection = Db.GetCollection<ConResultRecord>(ResultCollectionId);
				ResultDataCollection.EnsureIndex(i => i.Id);

				ConnectionCollection = Db.GetCollection<ConnectionRecord>(ConnectionCollectionId);
				ConnectionCollection.EnsureIndex(i => i.Id);
				ConnectionCollection.EnsureIndex(i => i.ConnIdentifier);
				// Unique index: a second record with the same connection point id cannot be
				// inserted. This is why Store deletes the old record before inserting one with a
				// new ConnIdentifier.
				ConnectionCollection.EnsureIndex(i => i.ConnectionPointId, true);
				ConnectionCollection.EnsureIndex(i => i.ConId);

				// Set last, so a failure while opening or indexing leaves ConnectionString empty.
				ConnectionString = connectionString;
			}
		}

		/// <summary>
		/// Disconnect from the current working directory
		/// </summary>
		public void Disconnect()
		{
			lock (dbInitLock)
			{
				if (Db != null)
				{
					// Commits before disposing so that pending changes of an open transaction are
					// written to the file.
					Db.Commit();
					Db.Dispose();
					Db = null;
					// Cleared so that CopyDbFilesSafe sees the store as disconnected and does not
					// reconnect it.
					ConnectionString = string.Empty;
					ideaLogger.LogDebug("Disconnect : Disconnected");
				}
				else
				{
					ideaLogger.LogDebug("Disconnect : data store is not connected");
				}
			}
		}

		/// <summary>
		/// LoadDbFromProject
		/// </summary>
		public void LoadDbFromProject(IIdeaProject project)
		{
			lock (dbInitLock)
			{
				ideaLogger.LogDebug("LoadDbFromProject");
				// Copies the project's file into the temporary folder, overwriting any file
				// already there.
				string srcDir = project.ProjectLocation.ConnectionsDir;
				string destDir = project.ProjectLocation.ConnectionsTempDir;

				// With an open database, the file is closed before the copy and reopened after it;
				// otherwise a plain copy is enough.
				if (Db != null)
				{
					// db file is opened
					CopyDbFilesSafe(srcDir, destDir);
				}
				else
				{
					CopyDbFilesForCloseDb(srcDir, destDir);
				}
			}
		}


		/// <summary>
		/// SaveDbToProject
		/// </summary>
		public void SaveDbToProject(IIdeaProject project)
		{
			ideaLogger.LogDebug("SaveDbToProject");
			string destDir = project.ProjectLocation.ConnectionsDir;
			// This is the reverse direction of LoadDbFromProject. CopyDbFilesSafe takes the lock
			// and handles both the connected and the disconnected case.
			string srcDir = project.ProjectLocation.ConnectionsTempDir;

			// db file is opened
			CopyDbFilesSafe(srcDir, destDir);
		}

		#endregion IConDataStore

		#region ConnectionDataStore

		public IEnumerable<ConnectionRecord> GetAllConnections()
		{
			// Needs Connect first, because ConnectionCollection is null before it.
			return ConnectionCollection.FindAll();
		}

		/// <summary>
		/// Sets the ChangesInSM=true
		/// </summary>
		/// <param name="connectionPointId">connectionPointId</param>
		public void Modify(int connectionPointId)
		{
			// Throws when the point has no record. The flag is written only when it changes, so
			// repeated calls after the first make no database write.
			try
			{
				ideaLogger.LogDebug("Modify {connectionPointId}", connectionPointId);
				ConnectionRecord existingRecord = GetConnection(connectionPointId);
				if (existingRecord == null)
				{
					throw new Exception($"No record for a connection at connectionPointId = {connectionPointId}");
				}

				if (!existingRecord.ChangesInSM)
				{
					ideaLogger.LogDebug("Modify {connectionPointId} : setting ChangesInSM = true", connectionPointId);
					existingRecord.ChangesInSM = true;
					ConnectionCollection.Update(existingRecord);
				}
			}
			catch (Exception ex)
			{
				// Logs the error, then rethrows the original exception unchanged to the caller.
				ideaLogger.LogWarning("Modify failed", ex);
				throw;
			}
		}

		/// <summary>
		/// Store ConnData for a connection point
		/// </summary>
		public void Store(IConnectionPoint connectionPoint, ConnectionOverview connectionOverview, ConTypology typology)
		{
			// A missing typology is only logged; the record is then stored without typology codes.
			if (typology == null)
			{
				ideaLogger.LogDebug($"Store : missing typology for connection point");
			}
			// Chooses between three outcomes: keep and update the existing record, delete it and
			// insert a fresh one, or insert into an empty slot.
			ConnectionRecord existingRecord = GetConnection(connectionPoint.Id);

			Guid newConnId = Guid.Empty;
			ideaLogger.LogDebug($"Store : connectionPointId = {connectionPoint.Id}, existingRecord exists {existingRecord != null}");
			// Example: the stored ConnIdentifier is A. An overview with id A takes the update
			// path. An overview with id B deletes the record and its data, then inserts a record
			// for B. A null overview deletes the record, then inserts a bare one.
			if (existingRecord != null)
			{
				if (connectionOverview != null)
				{
					// The Guid is checked before any transaction opens, so an id that cannot be
					// parsed throws without changing anything.
					if (Guid.TryParse(connectionOverview.ConnectionId, out newConnId))
					{
						if (newConnId != existingRecord.ConnIdentifier)
						{
							// new connection id for the same connection point
							DeleteConnection(connectionPoint.Id);
							// DeleteConnection runs and commits its own transaction here, before
							// this method opens one. If it ran inside that transaction, its
							// BeginTrans would return false and throw.
							existingRecord = null;
						}
					}
					else
					{
						throw new Exception($"Store : ConnectionId = '{connectionOverview.ConnectionId}' is not a valid Guid");
					}
				}
				else
				{
					DeleteConnection(connectionPoint.Id);
					existingRecord = null;
				}
			}

			// From here on, a non-null existingRecord means the overview is non-null and its id
			// equals the stored ConnIdentifier. When both an old and a new picture exist,
			// UpdateThumbnailRecord leaves them alone, and the picture is re-uploaded after the
			// main commit.
			var storeThumbnail = false;
			if (existingRecord != null && connectionOverview != null && existingRecord.HasThumbnail && connectionOverview.PictureStream != null)
			{
				storeThumbnail = true;
			}

			ideaLogger.LogDebug($"Store : starting transaction");
			// A false result from BeginTrans becomes an exception before any write.
			if (!Db.BeginTrans())
			{
				throw new Exception("Can not start a new transaction");
			}
			try
			{ 
				// The insert path sets typology codes only when a typology is given.
				if (existingRecord == null)
				{
					// insert new record
					var connectionRecord = new ConnectionRecord()
					{
						ConnectionPointId = connectionPoint.Id,
						ConId = -1,
						Version = (int)Versions.Current,
						Name = connectionPoint.Name,
						IsIdeaConProject = false,
						ChangesInSM = false
					};
					if (typology != null)
					{
						connectionRecord.TypologyCode = typology.TypologyCode;
						connectionRecord.TypologyCode_V2 = typology.TypologyCode_V2;
						connectionRecord.TypologyCodeExtended = typology.GetExtendedTypologyCode();
					}

					ideaLogger.LogDebug($"Store : a record for connectionPointId = {connectionPoint.Id} doesn't exist. Creating a new one.");

					// Without an overview, the inserted record keeps ConId -1 and IsIdeaConProject
					// false, and no ConnIdentifier is assigned.
					if (connectionOverview != null)
					{
						// insert results
						var newConnectionId = Guid.Parse(connectionOverview.ConnectionId);
						ideaLogger.LogDebug($"Store : ConnectionId = '{newConnectionId}'");
						// This Guid is also the _id of the ConDataRecord and ConResultRecord
						// inserted below, which ties the three collections together.
						connectionRecord.ConnIdentifier = newConnectionId;

						connectionRecord.HasConnData = connectionOverview.ConnData != null;
						connectionRecord.IsIdeaConProject = true;

						if (connectionRecord.HasConnData)
						{
							// ConId takes the ConnData's own Id; it stays -1 when there is no
							// ConnData.
							connectionRecord.ConId = connectionOverview.ConnData.Id;
							// Both flags fall back to false: HasLoad when no load is active,
							// HasOperations when OpCommands is null or empty.
							connectionRecord.HasLoad = connectionOverview?.ConnData?.IsAnyActiveLoad() ?? false;
							connectionRecord.HasOperations = connectionOverview?.ConnData?.OpCommands?.Any() ?? false;

							var dataRec = new ConDataRecord() { Id = newConnectionId, ConnData = connectionOverview.ConnData };
							ConnDataCollection.Insert(dataRec);

							ideaLogger.LogDebug($"Store : ConnData stored for  ConnectionId = '{newConnectionId}'");
						}
						else
						{
							ideaLogger.LogDebug($"Store : no ConnData for ConnectionId = '{newConnectionId}'");
						}

						connectionRecord.HasResults = connectionOverview.ConnectionCheckRes != null;
						if (connectionRecord.HasResults)
						{
							// The insert path takes Check from the overview's GetCheck, while the
							// update path computes it with AllResultsPassed.
							connectionRecord.Check = connectionOverview.GetCheck();

							// insert connection check results
							var conCheck = new ConResultRecord() { Id = newConnectionId, Result = connectionOverview.ConnectionCheckRes };
							ResultDataCollection.Insert(conCheck);

							ideaLogger.LogDebug($"Store : ConnectionCheckRes stored for  ConnectionId = '{newConnectionId}'");
						}
						else
						{
							ideaLogger.LogDebug($"Store : no ConnectionCheckRes for ConnectionId = '{newConnectionId}'");
						}

						connectionRecord.HasThumbnail = connectionOverview.PictureStream != null;
						if (connectionRecord.HasThumbnail)
						{
							// insert picture
							var fileStorage = Db.FileStorage;
							// Rewinds the stream so the whole picture is uploaded even if the
							// caller has already read from it.
							connectionOverview.PictureStream.Seek(0, SeekOrigin.Begin);
							string fileName = $"{newConnectionId}.png";
							// Same id form that GetThumbNailId builds, for example
							// "$/thumbnails/<guid>.png".
							string fileId = "$/thumbnails/" + fileName;
							fileStorage.Upload(fileId, fileName, connectionOverview.PictureStream);

							ideaLogger.LogDebug($"Store : Thumbnail stored for  ConnectionId = '{newConnectionId}'");
						}
						else
						{
							ideaLogger.LogDebug($"Store : no thumbnail for ConnectionId = '{connectionOverview.ConnectionId}'");
						}
					}

					// The record is inserted after its data documents. If the unique
					// ConnectionPointId index rejects it, the catch rolls back those inserts too.
					ConnectionCollection.Insert(connectionRecord);
				}
				else
				{
					// update existing
					ideaLogger.LogDebug($"Store : a record for connectionPointId = {connectionPoint.Id} exists. connectionId = {existingRecord.ConnIdentifier} . Starting to update it");
					
					// The overview cannot be null in this branch, because a null overview deletes
					// the record above; the helpers dereference it without checks.
					UpdateConnDataRecord(connectionPoint, connectionOverview, existingRecord);
					// Each helper compares the record's current Has flags with the new data before
					// changing them, and the record is saved once afterwards.
					UpdateResultRecord(connectionPoint.Id, connectionOverview.ConnectionCheckRes, existingRecord);

					UpdateThumbnailRecord(connectionPoint.Id, connectionOverview, existingRecord);

					ideaLogger.LogDebug($"Store : Updating {existingRecord.Id} in {ConnectionCollection.Name}");
					// Reassigns the same Guid, since a different one would have sent Store down
					// the insert path.
					existingRecord.ConnIdentifier = Guid.Parse(connectionOverview.ConnectionId);
					existingRecord.Name = connectionPoint.Name;
					// Only TypologyCode and TypologyCodeExtended are refreshed here;
					// TypologyCode_V2 keeps its stored value.
					if (typology != null)
					{
						existingRecord.TypologyCode = typology.TypologyCode;
						existingRecord.TypologyCodeExtended = typology.GetExtendedTypologyCode();
					}
					existingRecord.Version = (int)Versions.Current;
					ConnectionCollection.Update(existingRecord);
				}
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("Store : failed, rolling back changes", ex);
				// Undoes every insert and update made since BeginTrans; the exception then
				// propagates after the finally block.
				Db.Rollback();
				throw;
			}
			finally
			{
				ideaLogger.LogDebug("Store : commiting changes");
				// Runs whether the try block succeeded or was rolled back.
				Db.Commit();

				// This upload and its own commit come after the record changes have been
				// committed.
				if (storeThumbnail)
				{
					// thumbnail is updated in a separate transaction
					ideaLogger.LogDebug($"UpdateThumbnailRecord : updating Thumbnail for connection {existingRecord.ConnIdentifier} connectionPointId = {connectionPoint.Id}");
					// update picture
					var fileStorage = Db.FileStorage;
					// The stored ConnIdentifier equals the overview's id here, so the upload
					// replaces the file stored under that id.
					string fileName = $"{existingRecord.ConnIdentifier}.png";
					string fileId = "$/thumbnails/" + fileName;
					connectionOverview.PictureStream.Seek(0, SeekOrigin.Begin);
					fileStorage.Upload(fileId, fileName, connectionOverview.PictureStream);

					Db.Commit();
				}
			}
		}

		/// <summary>
		/// Get ConnectionRecord for connectionId
		/// </summary>
		/// <param name="connectionId">Identifier of the connection in IOM</param>
		public ConnectionRecord GetConnection(Guid connectionId)
		{
			// Returns null rather than throwing when no record carries this Guid; DeleteConnection
			// treats null as nothing to do.
			var con = ConnectionCollection.FindOne(x => x.ConnIdentifier == connectionId);
			if (con == null)
			{
				ideaLogger.LogDebug($"GetConnection : Connection {connectionId} was not found in collection {ConnectionCollection.Name}");
				return null;
			}
			else
			{
				ideaLogger.LogDebug($"GetConnection : connectionId = '{connectionId}' record found");
			}

			return con;
		}

		/// <summary>
		/// Get ConnectionRecord for connectionPointId
		/// </summary>
		/// <param name="connectionPointId">Identifier of the connection point</param>
		public ConnectionRecord GetConnection(int connectionPointId)
		{
			// The unique index on ConnectionPointId allows at most one match.
			var con = ConnectionCollection.FindOne(x => x.ConnectionPointId == connectionPointId);
			if (con == null)
			{
				ideaLogger.LogDebug($"GetConnection : connectionPointId {connectionPointId} was not found in collection {ConnectionCollection.Name}");
				return null;
			}
			else
			{
				ideaLogger.LogDebug($"GetConnection : connectionPointId = '{connectionPointId}' record found");
			}

			return con;
		}

		/// <summary>
		/// Check if exist a ConnectionRecord for connectionId
		/// </summary>
		/// <param name="connectionId"></param>
		/// <returns>true if the record exists</returns>
		public bool Exist(Guid connectionId)
		{
			// Answers with a match test and does not return the record.
			return ConnectionCollection.Exists(x => x.ConnIdentifier == connectionId);
		}

		#endregion ConnectionDataStore

		public ConnData GetConnData(Guid connectionId)
		{
			// Unlike GetConnection, a missing document throws instead of returning null. The
			// ConDataRecord _id is the connection's ConnIdentifier.
			var conData = ConnDataCollection.FindOne(x => x.Id == connectionId);
			if (conData == null)
			{
				throw new Exception($"ConnData for connectionId = '{connectionId}' was not found in collection {ConnDataCollection.Name}");
			}
			else
			{
				ideaLogger.LogDebug($"GetConnData : connectionId = '{connectionId}' record found");
			}
			return conData?.ConnData;
		}

		public ConnectionCheckRes GetResults(Guid connectionId)
		{
			// Looks up the results document by the same ConnIdentifier key and throws when it is
			// missing.
			var conCheck = ResultDataCollection.FindOne(x => x.Id == connectionId);
			if (conCheck == null)
			{
				throw new Exception($"Results for connectionId = '{connectionId}' was not found in collection {ResultDataCollection.Name}");
			}
			else
			{
				ideaLogger.LogDebug($"GetResults : connectionId = '{connectionId}' record found : {conCheck != null}");
			}
			return conCheck?.Result;
		}



		public Stream GetThumbNail(Guid connectionId)
		{
			// Throws when no file exists. Otherwise it returns a new MemoryStream rewound to 0,
			// which the caller owns and should dispose.
			var fileStorage = Db.FileStorage;

			string fileId = GetThumbNailId(connectionId);
			var storedFile = fileStorage.FindById(fileId);
			if (storedFile == null)
			{
				throw new Exception($"GetThumbNail failed. Thumbnail for ConnectionId = '{connectionId}' doesn't exist");
			}

			MemoryStream stream = new MemoryStream();
			storedFile.CopyTo(stream);
			stream.Seek(0, SeekOrigin.Begin);

			ideaLogger.LogDebug("GetThumbNail : {connectionId} copied to stream", connectionId);
			return stream;
		}

		/// <summary>
		/// The parameter is a connection point id. The record's HasResults and HasThumbnail flags
		/// are cleared and the record is saved.
		/// </summary>
		public void DeleteResults(int connectionId)
		{
			// Takes a connection point id and does nothing when no record exists. These steps run
			// without a transaction.
			var con = GetConnection(connectionId);
			if (con != null)
			{
				ideaLogger.LogDebug("DeleteResults : Deleting Results + Thumbnail for {ConnIdentifier}", con.ConnIdentifier);
				// Deletes by _id, which is the ConnIdentifier; LiteDB returns false rather than
				// failing when no document matches.
				ResultDataCollection.Delete(con.ConnIdentifier);
				con.HasResults = false;
				DeleteThumbnail(con);
				ConnectionCollection.Update(con);
			}
		}

		/// <summary>
		/// Both DeleteConnection overloads resolve the record, then remove it through
		/// DeleteAllConnectionData. An absent record is only logged.
		/// </summary>
		public void DeleteConnection(int connectionPointId)
		{
			ideaLogger.LogDebug("DeleteConnection {connectionPointId}", connectionPointId);
			var con = GetConnection(connectionPointId);
			if (con != null)
			{
				DeleteAllConnectionData(con);
			}
			else
			{
				ideaLogger.LogDebug("DeleteConnection skipping {connectionPointId} - do not exist", connectionPointId);
			}
		}

		public void DeleteConnection(Guid connectionId)
		{
			ideaLogger.LogDebug("DeleteConnection {connectionId}", connectionId);
			var con = GetConnection(connectionId);
			if (con != null)
			{
				DeleteAllConnectionData(con);
			}
			else
			{
				ideaLogger.LogDebug("DeleteConnection skipping {connectionId} - do not exist", connectionId);
			}
		}

		/// <summary>
		/// Stores a modified connection record
		/// </summary>
		/// <param name="connectionRecord">modified connection record</param>
		public void Update(ConnectionRecord connectionRecord)
		{
			// Upsert inserts when no record with this Id exists and replaces it otherwise. The
			// unique ConnectionPointId index still applies.
			if (!Db.BeginTrans())
			{
				throw new Exception("Can not start a new transaction");
			}
			try
			{
				ConnectionCollection.Upsert(connectionRecord);
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("DeleteAllConnectionData : failed, rolling back changes", ex);
				Db.Rollback();
				throw;
			}
			finally
			{
				ideaLogger.LogDebug("DeleteAllConnectionData : commiting changes");
				Db.Commit();
			}
		}

		/// <summary>
		/// Stores a modified results record
		/// </summary>
		/// <param name="connectionId">Identifier of the connection in IOM</param>
		/// <param name="connectionCheckRes">modified result record</param>
		public void Update(Guid connectionId, ConnectionCheckRes connectionCheckRes)
		{
			// Keyed by the connection's ConnIdentifier. The ConnectionRecord's HasResults and
			// Check are left untouched here.
			var conCheck = new ConResultRecord() { Id = connectionId, Result = connectionCheckRes };
			if (!Db.BeginTrans())
			{
				throw new Exception("Can not start a new transaction");
			}
			try
			{
				ResultDataCollection.Upsert(conCheck);
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("DeleteAllConnectionData : failed, rolling back changes", ex);
				Db.Rollback();
				throw;
			}
			finally
			{
				ideaLogger.LogDebug("DeleteAllConnectionData : commiting changes");
				Db.Commit();
			}
		}

		public DbInfo GetDbInfo()
		{
			// A missing file yields Version 0, the same value as Versions.Undefined.
			var fileStorage = Db.FileStorage;
			var storedFile = fileStorage.FindById(DbInfoFileId);
			if (storedFile == null)
			{
				return new DbInfo() { Version = 0 };
			}

			using MemoryStream stream = new();
			storedFile.CopyTo(stream);
			stream.Seek(0, SeekOrigin.Begin);
			return JsonSerializer.Deserialize<DbInfo>(stream, SerializerOptions);
		}

		public void SetDbInfo(DbInfo dbInfo)
		{
			var fileStorage = Db.FileStorage;

			using MemoryStream stream = new();
			// Serializes into the stream, rewinds it, then uploads under "dbinfo" as both id and
			// file name. No transaction is used.
			JsonSerializer.Serialize(stream, dbInfo, SerializerOptions);
			stream.Seek(0, SeekOrigin.Begin);
			_ = fileStorage.Upload(DbInfoFileId, DbInfoFileId, stream);
		}

		#region IConnectionTemplateStore

		/// <inheritdoc />
		public Stream GetTemplate(int connectionGroupId)
		{
			// The returned stream is rewound to 0 and owned by the caller.
			ideaLogger.LogDebug($"GetTemplate : connectionGroupId = {connectionGroupId}");
			var fileStorage = Db.FileStorage;

			// Example: group 12 gives the id "$/templates/ConDesignGroup-12.xml".
			string fileId = GetTemplateId(connectionGroupId);

			MemoryStream stream = new MemoryStream();
			fileStorage.Download(fileId, stream);
			stream.Seek(0, SeekOrigin.Begin);

			return stream;
		}

		/// <inheritdoc />
		public bool GetTemplateExists(int connectionGroupId)
		{
			var fileStorage = Db.FileStorage;

			string fileId = GetTemplateId(connectionGroupId);

			// Uses the same id builder as GetTemplate, so both methods agree on where a template
			// lives.
			return fileStorage.Exists(fileId);
		}

		/// <summary>
		/// Upload conDesignGroup template (xml) for the connection group
		/// </summary>
		/// <param name="conGroupId">connection group identifier</param>
		/// <param name="connectionTemplateXml">xml template</param>
		public void StoreTemplate(int conGroupId, string connectionTemplateXml)
		{
			var fileStorage = Db.FileStorage;

			string fileId = GetTemplateId(conGroupId);
			// Stores the text as UTF-8 bytes; GetTemplate hands those raw bytes back.
			using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(connectionTemplateXml)))
			{
				memoryStream.Seek(0, SeekOrigin.Begin);
				fileStorage.Upload(fileId, fileId, memoryStream);
			}
			ideaLogger.LogDebug($"StoreTemplate : stored template for connectionGroupId = {conGroupId}");
		}

		#endregion IConnectionTemplateStore

		#region "Private Methods"

		/// <summary>
		/// Compares the record's HasResults with the new results. Had results and none now: delete.
		/// Both present: replace and recompute Check. Only new ones: insert. Neither: nothing
		/// changes. The record itself is not saved here; Store saves it.
		/// </summary>
		public void UpdateResultRecord(int connectionPointId, ConnectionCheckRes connectionRes, ConnectionRecord existingRecord)
		{
			if (existingRecord.HasResults && connectionRes == null)
			{
				ideaLogger.LogDebug($"UpdateResultRecord : deleting results for connection {existingRecord.ConnIdentifier} connectionPointId = {connectionPointId}");
				ResultDataCollection.Delete(existingRecord.ConnIdentifier);
				existingRecord.HasResults = false;
			}
			else if (existingRecord.HasResults && connectionRes != null)
			{
				ideaLogger.LogDebug($"UpdateResultRecord : updating results for connection {existingRecord.ConnIdentifier} connectionPointId = {connectionPointId}");
				var conCheck = new ConResultRecord() { Id = existingRecord.ConnIdentifier, Result = connectionRes };
				ResultDataCollection.Update(conCheck);
				existingRecord.HasResults = true;
				existingRecord.Check = AllResultsPassed(connectionRes);
			}
			else if (!existingRecord.HasResults && connectionRes != null)
			{
				ideaLogger.LogDebug($"UpdateResultRecord : store new results for connection {existingRecord.ConnIdentifier}  connectionPointId = {connectionPointId}");
				var conCheck = new ConResultRecord() { Id = existingRecord.ConnIdentifier, Result = connectionRes };
				ResultDataCollection.Insert(conCheck);
				existingRecord.HasResults = true;
				existingRecord.Check = AllResultsPassed(connectionRes);
			}
			else if (existingRecord.HasResults || connectionRes != null)
			{
				ideaLogger.LogWarning($"UpdateResultRecor - Unsupported logical path");
			}
		}

		/// <summary>
		/// Deletes the ConnData and results documents only when the record's flags mark them
		/// present, then deletes the record, all in one transaction.
		/// </summary>
		private void DeleteAllConnectionData(ConnectionRecord connection)
		{
			ideaLogger.LogDebug("DeleteAllConnectionData : {ConnIdentifier} {ConnectionPointId} record found", connection.ConnIdentifier, connection.ConnectionPointId);

			if (!Db.BeginTrans())
			{
				throw new Exception("Can not start a new transaction");
			}
			try
			{
				if (connection.HasConnData)
				{
					ideaLogger.LogDebug("DeleteAllConnectionData : Deleting ConnData for {ConnIdentifier}", connection.ConnIdentifier);
					ConnDataCollection.Delete(connection.ConnIdentifier);
				}
				if (connection.HasResults)
				{
					ideaLogger.LogDebug("DeleteAllConnectionData : Deleting Results for {ConnIdentifier}", connection.ConnIdentifier);
					ResultDataCollection.Delete(connection.ConnIdentifier);
				}
				// Deletes by the record's own Id, not by its ConnIdentifier.
				ConnectionCollection.Delete(connection.Id);
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("DeleteAllConnectionData : failed, rolling back changes", ex);
				Db.Rollback();
				throw;
			}
			finally
			{
				ideaLogger.LogDebug("DeleteAllConnectionData : commiting changes");
				Db.Commit();

				// The thumbnail file is deleted after the commit, outside the transaction.
				if (connection.HasThumbnail)
				{
					var fileStorage = Db.FileStorage;
					string fileId = GetThumbNailId(connection.ConnIdentifier);
					fileStorage.Delete(fileId);
				}
			}
		}

		/// <summary>
		/// Example: a Guid g gives "$/thumbnails/g.png". Store, DeleteThumbnail and
		/// UpdateThumbnailRecord build the same form inline.
		/// </summary>
		private static string GetThumbNailId(Guid connectionId)
		{
			string fileName = $"{connectionId}.png";
			return "$/thumbnails/" + fileName;
		}

		private static string GetTemplateId(int connectionGroupId)
		{
			string fileName = $"ConDesignGroup-{connectionGroupId}.xml";
			return "$/templates/" + fileName;
		}

		/// <summary>
		/// In every case it clears ChangesInSM and sets IsIdeaConProject, then deletes, replaces or
		/// inserts the ConnData document by the same pattern as UpdateResultRecord. The caller
		/// saves the record.
		/// </summary>
		private void UpdateConnDataRecord(IConnectionPoint connectionPoint, ConnectionOverview connectionOverview, ConnectionRecord existingRecord)
		{
			existingRecord.ChangesInSM = false;
			existingRecord.IsIdeaConProject = true;
			if (existingRecord.HasConnData && connectionOverview.ConnData == null)
			{
				ideaLogger.LogDebug($"UpdateConnDataRecord : deleting ConnData for connection {existingRecord.ConnIdentifier} connectionPointId = {connectionPoint.Id}");
				ConnDataCollection.Delete(existingRecord.ConnIdentifier);
				existingRecord.HasConnData = false;
				existingRecord.HasOperations = false;
				existingRecord.HasLoad = false;
				existingRecord.Name = connectionPoint.Name;
			}
			else if (existingRecord.HasConnData && connectionOverview.ConnData != null)
			{
				ideaLogger.LogDebug($"UpdateConnDataRecord : updating ConnData for connection {existingRecord.ConnIdentifier} connectionPointId = {connectionPoint.Id}");
				var conData = new ConDataRecord() { Id = existingRecord.ConnIdentifier, ConnData = connectionOverview.ConnData };
				ConnDataCollection.Update(conData);
				existingRecord.Name = connectionPoint.Name;
				existingRecord.HasConnData = true;
				existingRecord.HasOperations = connectionOverview?.ConnData?.OpCommands?.Any() ?? false;
				existingRecord.HasLoad = connectionOverview?.ConnData?.IsAnyActiveLoad() ?? false;
			}
			else if (!existingRecord.HasConnData && connectionOverview.ConnData != null)
			{
				ideaLogger.LogDebug($"UpdateConnDataRecord : store new ConnData for connection {existingRecord.ConnIdentifier}  connectionPointId = {connectionPoint.Id}");
				// The id comes from the overview, which Store guarantees equals the existing
				// ConnIdentifier.
				var conData = new ConDataRecord() { Id = Guid.Parse(connectionOverview.ConnectionId), ConnData = connectionOverview.ConnData };
				ConnDataCollection.Insert(conData);
				existingRecord.HasConnData = true;
				existingRecord.HasOperations = connectionOverview?.ConnData?.OpCommands?.Any() ?? false;
				existingRecord.HasLoad = connectionOverview?.ConnData?.IsAnyActiveLoad() ?? false;
			}
			else if (existingRecord.HasConnData || connectionOverview.ConnData != null)
			{
				ideaLogger.LogInformation($"UpdateConnDataRecord - Unsupported logical path");
			}
		}

		/// <summary>
		/// Clears the flag only on the passed record; the caller must save it. LiteDB's Delete
		/// returns false when the file does not exist.
		/// </summary>
		private void DeleteThumbnail(ConnectionRecord existingRecord)
		{
			var fileStorage = Db.FileStorage;
			string fileName = $"{existingRecord.ConnIdentifier}.png";
			var fileId = "$/thumbnails/" + fileName;
			fileStorage.Delete(fileId);
			existingRecord.HasThumbnail = false;
		}

		/// <summary>
		/// Deletes the stored picture when none is given, or uploads a new one when none was
		/// stored. When both exist, Store re-uploads the picture after its commit.
		/// </summary>
		private void UpdateThumbnailRecord(int connectionPointId, ConnectionOverview connectionOverview, ConnectionRecord existingRecord)
		{
			string fileName = $"{existingRecord.ConnIdentifier}.png";
			string fileId = "$/thumbnails/" + fileName;
			if (existingRecord.HasThumbnail && connectionOverview.PictureStream == null)
			{
				ideaLogger.LogDebug($"UpdateThumbnailRecord : deleting Thumbnail for connection {existingRecord.ConnIdentifier} connectionPointId = {connectionPointId}");
				DeleteThumbnail(existingRecord);
			}
			else if (!existingRecord.HasThumbnail && connectionOverview.PictureStream != null)
			{
				fileName = $"{connectionOverview.ConnectionId}.png";
				fileId = "$/thumbnails/" + fileName;
				ideaLogger.LogDebug($"UpdateThumbnailRecord : store new Thumbnail for connection {existingRecord.ConnIdentifier}  connectionPointId = {connectionPointId}");
				var fileStorage = Db.FileStorage;
				connectionOverview.PictureStream.Seek(0, SeekOrigin.Begin);
				fileStorage.Upload(fileId, fileName, connectionOverview.PictureStream);
				existingRecord.HasThumbnail = true;
			}
			else if (existingRecord.HasThumbnail || connectionOverview.PictureStream != null)
			{
				ideaLogger.LogInformation($"UpdateThumbnailRecord - Unsupported logical path");
			}
		}

		private bool AllResultsPassed(ConnectionCheckRes connectionRes)
		{
			// Example: statuses true and true give true, while true and false give false. An empty
			// summary gives true, because All is true on an empty sequence.
			return connectionRes.CheckResSummary.All(x => x.CheckStatus);
		}

		/// <summary>
		/// RegisterType stores each ConnData and ConnectionCheckRes as a single JSON string value
		/// instead of mapping its properties; the type comes from the deserialize lambda. Mapping
		/// Id as _id lets Delete and FindById work by Guid.
		/// </summary>
		private BsonMapper CreateMapper()
		{
			var mapper = new BsonMapper();

			#region ConData

			mapper.RegisterType(
			 serialize: (data) => JsonSerializer.Serialize(data, SerializerOptions),
			 deserialize: (bson) => JsonSerializer.Deserialize<ConnData>(bson.AsString, SerializerOptions)
			);

			#endregion ConData

			#region ConnectionResult

			mapper.RegisterType(
			 serialize: (data) => JsonSerializer.Serialize(data, SerializerOptions),
			 deserialize: (bson) => JsonSerializer.Deserialize<ConnectionCheckRes>(bson.AsString, SerializerOptions)
			);
			#endregion ConnectionResult

			mapper.Entity<ConDataRecord>().Id(x => x.Id);
			mapper.Entity<ConResultRecord>().Id(x => x.Id);
			mapper.Entity<ConnectionRecord>().Id(x => x.Id);

			return mapper;
		}

		/// <summary>
		/// Closes database (if not closed) and copies the Database file safelly
		/// </summary>
		/// <param name="srcDir">source directory</param>
		/// <param name="destDir">destination directory</param>
		private void CopyDbFilesSafe(string srcDir, string destDir)
		{
			// ConnectionString is read before Disconnect clears it. The finally block reconnects
			// to that directory even if the copy throws.
			ideaLogger.LogDebug("CopyDbFiles");
			lock (dbInitLock)
			{
				// db file is opened
				string dbPath = ConnectionString;
				try
				{
					Disconnect();
					CopyDbFilesForCloseDb(srcDir, destDir);
				}
				finally
				{
					// When the store was not connected, it stays disconnected.
					if (!string.IsNullOrEmpty(dbPath))
						Connect(dbPath);
				}
			}
		}

		/// <summary>
		/// db is closed. copy files
		/// </summary>
		private static void CopyDbFilesForCloseDb(string srcDir, string destDir)
		{
			// Same name as StoreFileName. A missing source is only logged and the destination is
			// left as it is; an existing destination is overwritten.
			var fileName = @"Connections.db";
			// failure is accepted becaause db may not exist
			string src = Path.Combine(srcDir, fileName);
			if (File.Exists(src))
			{
				string dest = Path.Combine(destDir, fileName);

				File.Copy(src, dest, true);

				ideaLogger.LogDebug($"CopyDbFiles; '{src}' copied to '{dest}'");
			}
			else
			{
				ideaLogger.LogDebug("CopyDbFilesFromTempToProj; '" + src + "' is not existing");
			}
		}

		#endregion "Private Methods"

		/// <summary>
		/// Only managed cleanup is done: Disconnect commits and closes the database. With disposing
		/// false, nothing is released.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					if (Db != null)
					{
						Disconnect();
					}
				}
				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
