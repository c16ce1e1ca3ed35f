/*
 * Declares a disposable store of connection records that are keyed by connection identifier (Guid)
 * or by connection point id (int). Each record can carry connection data, check results and a
 * thumbnail. The store also holds XML templates per connection group and a database version
 * record. Its whole content can be loaded from or saved back to a project.
 */
using ConModeler.Data;
using GALVENO.StructModel.Structure;
using SyneLin.OpenModel.Connection;
using PrideZa.ConnectionDataStore.Model;
using PrideZa.ConDesignProposer.Common;
using System;
using System.Collections.Generic;
using System.IO;
using SyneLin;

namespace PrideZa.ConnectionDataStore
{
	public interface IConnectionDataStore : IDisposable
	{
		/// <summary>
		/// The meaning of the string is left to the implementation; the LiteDB factory passes an
		/// existing directory path here.
		/// </summary>
		void Connect(string connectionString); // Nejaky string (connection string, array, ...
		void Disconnect();
		void Modify(int connectionPointId);
		void Store(IConnectionPoint connectionPoint, ConnectionOverview connectionOverview, ConTypology typology);
		bool Exist(Guid connectionId);
		ConnectionRecord GetConnection(Guid connectionId);
		ConnectionRecord GetConnection(int connectionPointId);
		ConnData GetConnData(Guid connectionId);
		ConnectionCheckRes GetResults(Guid connectionId);
		Stream GetThumbNail(Guid connectionId);
		void DeleteConnection(int connectionPointId);
		void DeleteConnection(Guid connectionId);

		IEnumerable<ConnectionRecord> GetAllConnections();
		/// <summary>
		/// The LiteDB factory calls this before Connect and then connects to the project's
		/// connections temp dir.
		/// </summary>
		void LoadDbFromProject(IIdeaProject project);

        void SaveDbToProject(IIdeaProject project);
		void Update(ConnectionRecord connectionRecord);
		void Update(Guid connectionId, ConnectionCheckRes connectionCheckRes);
		void DeleteResults(int connectionId);
		DbInfo GetDbInfo();
		void SetDbInfo(DbInfo dbInfo);
		Stream GetTemplate(int connectionGroupId);
		bool GetTemplateExists(int connectionGroupId);
		void StoreTemplate(int conGroupId, string connectionTemplateXml);

		/// <summary>
        /// Will update existing result record with additional connection point id result, if connection point id result are already stored, record won't be updated
        /// </summary>
		void UpdateResultRecord(int connectionPointId, ConnectionCheckRes connectionRes, ConnectionRecord existingRecord);
    }
}
