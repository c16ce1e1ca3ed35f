using System;
using System.Collections.Generic;
using System.IO;
using ConModeler.ConnectionPlugIn;
using ConModeler.Data;
using GALVENO.StructModel.Structure;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionDataStore;
using ConnectionCheckRes = SyneLin.OpenModel.Connection.ConnectionCheckRes;
using CheckResSummary = SyneLin.OpenModel.Connection.CheckResSummary;
using Xunit;

namespace Tests.PrideZaConnectionDataStore
{
	public class ConnDataStoreLiteDBTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "ConnStore" + Guid.NewGuid().ToString("N"));

		public ConnDataStoreLiteDBTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private static ConnectionOverview Overview(Guid id, string name, params (string Name, bool Passed)[] checks)
		{
			ConnData data = ConnData.Default;
			data.Id = 4;
			data.Header.Name = name;
			data.Beams.Add(1, new BeamData { Id = 1, Name = "COL", IsBearing = true });
			data.Loads.Add(1, new LoadEffectData { Id = 1, Name = "LE1", IsActive = true });
			var res = new ConnectionCheckRes();
			foreach (var c in checks)
			{
				res.CheckResSummary.Add(new CheckResSummary { Name = c.Name, CheckStatus = c.Passed, UnityCheckMessage = c.Passed ? "80 %" : "120 %" });
			}
			return new ConnectionOverview { ConnectionId = id.ToString(), ConnData = data, ConnectionCheckRes = checks.Length > 0 ? res : null, PictureStream = new MemoryStream(new byte[] { 137, 80, 78, 71 }) };
		}

		private static ConTypology Typology()
		{
			var typology = new ConTypology { TypologyCode = "Cc-B" };
			typology.BearingMember.CssMetaData = new CssData { Type = "I" };
			typology.ConnectedMembers.Add(new ConnectedMemberData { CssMetaData = new CssData { Type = "RHS" } });
			return typology;
		}

		[Fact]
		public void Connection_stored_with_its_check_result_reads_back_from_the_database()
		{
			var point = new ConnectionPoint { Id = 12, Name = "J12" };
			Guid id = Guid.NewGuid();
			using (IConnectionDataStore store = new StoreFactoryLiteDb().GetStore(dir))
			{
				store.Store(point, Overview(id, "Apex", ("Plates", true), ("Bolts", false)), Typology());
			}

			Assert.True(File.Exists(Path.Combine(dir, ConnDataStoreLiteDB.StoreFileName)));
			using (IConnectionDataStore store = new StoreFactoryLiteDb().GetStore(dir))
			{
				var record = store.GetConnection(12);
				Assert.Equal(id, record.ConnIdentifier);
				Assert.Equal(4, record.ConId);
				Assert.Equal("J12", record.Name);
				Assert.Equal("Cc-B", record.TypologyCode);
				Assert.Equal("Cc-B[I][RHS]", record.TypologyCodeExtended);
				Assert.True(record.HasConnData && record.HasResults && record.HasThumbnail && record.HasLoad);
				Assert.False(record.Check); // one check failed

				ConnData data = store.GetConnData(id);
				Assert.Equal("Apex", data.Header.Name);
				Assert.True(data.Beams[1].IsBearing);

				ConnectionCheckRes res = store.GetResults(id);
				Assert.Equal(new[] { "Plates", "Bolts" }, res.CheckResSummary.ConvertAll(c => c.Name));
				Assert.False(res.CheckResSummary[1].CheckStatus);
				Assert.Equal("120 %", res.CheckResSummary[1].UnityCheckMessage);

				var picture = new MemoryStream();
				store.GetThumbNail(id).CopyTo(picture);
				Assert.Equal(new byte[] { 137, 80, 78, 71 }, picture.ToArray());
			}
		}

		[Fact]
		public void Storing_again_at_a_point_updates_results_or_replaces_a_different_connection()
		{
			var point = new ConnectionPoint { Id = 3, Name = "J3" };
			Guid first = Guid.NewGuid();
			using IConnectionDataStore store = new StoreFactoryLiteDb().GetStore(dir);
			store.Store(point, Overview(first, "A"), Typology());
			Assert.False(store.GetConnection(3).HasResults);
			Assert.Throws<Exception>(() => store.GetResults(first));

			// the same connection with results now: they are added, all passed
			store.Store(point, Overview(first, "A", ("Welds", true)), Typology());
			Assert.True(store.GetConnection(3).HasResults);
			Assert.True(store.GetConnection(3).Check);
			Assert.True(store.GetResults(first).CheckResSummary[0].CheckStatus);

			// another connection id at the same point: the old one and its data are gone
			Guid second = Guid.NewGuid();
			store.Store(point, Overview(second, "B", ("Welds", false)), Typology());
			Assert.False(store.Exist(first));
			Assert.Throws<Exception>(() => store.GetConnData(first));
			Assert.Equal(second, store.GetConnection(3).ConnIdentifier);
			Assert.Single(store.GetAllConnections());
		}

		[Fact]
		public void Results_stored_after_deleting_the_old_ones_read_back()
		{
			var point = new ConnectionPoint { Id = 5, Name = "J5" };
			Guid id = Guid.NewGuid();
			using IConnectionDataStore store = new StoreFactoryLiteDb().GetStore(dir);
			store.Store(point, Overview(id, "A", ("Welds", false)), Typology());
			store.DeleteResults(5);

			// the same connection checked again: its new results are saved
			store.Store(point, Overview(id, "A", ("Welds", true)), Typology());
			Assert.True(store.GetConnection(5).HasResults);
			Assert.True(store.GetResults(id).CheckResSummary[0].CheckStatus);
		}

		[Fact]
		public void Connection_without_a_typology_is_stored()
		{
			var point = new ConnectionPoint { Id = 8, Name = "J8" };
			Guid id = Guid.NewGuid();
			using IConnectionDataStore store = new StoreFactoryLiteDb().GetStore(dir);
			store.Store(point, Overview(id, "A", ("Welds", true)), null);
			var record = store.GetConnection(8);
			Assert.Equal(id, record.ConnIdentifier);
			Assert.Null(record.TypologyCode);
			Assert.True(store.GetResults(id).CheckResSummary[0].CheckStatus);
		}

		[Fact]
		public void Templates_by_connection_group_and_the_database_version_are_kept()
		{
			using (IConnectionDataStore store = new StoreFactoryLiteDb().GetStore(dir))
			{
				Assert.Equal(0, store.GetDbInfo().Version); // a new database: Versions.Undefined
				store.SetDbInfo(new PrideZa.ConnectionDataStore.Model.DbInfo { Version = (int)ConnDataStoreLiteDB.Versions.Current });
				store.StoreTemplate(9, "<ConDesignGroup>ü</ConDesignGroup>");
			}

			using (IConnectionDataStore store = new StoreFactoryLiteDb().GetStore(dir))
			{
				Assert.Equal(3, store.GetDbInfo().Version);
				Assert.True(store.GetTemplateExists(9));
				Assert.False(store.GetTemplateExists(10));
				Assert.Equal("<ConDesignGroup>ü</ConDesignGroup>", new StreamReader(store.GetTemplate(9)).ReadToEnd());
			}
		}
	}
}
