using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using Perst;
using Xunit;

namespace Tests.GALVENO165
{
	public class ModelChangesTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "changes-" + Guid.NewGuid() + ".dbs");
		private StructModelFED model;

		private sealed class Repository : IRepository
		{
			private readonly Storage db = StorageFactory.Instance.CreateStorage();

			public Repository(string file)
			{
				db.Open(file, 1 << 20);
				if (db.Root == null)
				{
					db.Root = new ContainerStorage(db);
				}
			}

			public IContainerStorage ContStorage => (IContainerStorage)db.Root;
			public bool IsOpened() => db.IsOpened();
			public void Commit() => ContStorage.Commit();
			public void Close() => db.Close();
			public void Modify(object obj) => ((IPersistent)obj).Modify();
		}

		public void Dispose()
		{
			model?.Dispose();
			File.Delete(file);
		}

		private StructModelFED Open()
		{
			model = new StructModelFED(new Repository(file));
			model.SetDesignCode(CountryCode.Europe, null);
			return model;
		}

		[Fact]
		public void ChangesOfTheModelAreRecordedToldAndKeptInItsDatabase()
		{
			var fed = Open();
			var member = new Member1D();
			fed.ContainerStorage.GetContainer<IMember1D>().AddWithId(member, 7);
			ILoadCase loadCase = fed.LoadingFactory.CreateLoadCase();
			var told = new List<(string, ModelItemChangeFlags)>();
			fed.ModelChanges.ModelItemsChanged += c => told.AddRange(c.Select(r => ("all", r.Flags)));
			fed.ModelChanges.UserDefinedForcesChanged += c => told.AddRange(c.Select(r => ("forces", r.Flags)));
			fed.ModelChanges.LoadCaseChanged += c => told.Add(("lc", ModelItemChangeFlags.None));
			Assert.False(fed.ModelChanges.IsGeometryChanged());

			fed.ModelChanges.NotifyItemAdd(member);
			fed.ModelChanges.NotifyItemChange(member);
			fed.ModelChanges.NotifyItemDelete(loadCase);
			// A load case change goes to the user-defined forces (their cache) when they listen.
			Assert.Equal(new[] { ("all", ModelItemChangeFlags.Add), ("all", ModelItemChangeFlags.Change), ("all", ModelItemChangeFlags.Delete), ("forces", ModelItemChangeFlags.Delete) }, told);
			fed.Commit();
			fed.Dispose();

			fed = Open();
			// One record for each item, with all its kinds of change.
			var records = fed.ModelChanges.ChangedItems.OrderBy(r => r.ModelItemId).Select(r => (r.ContainerId, r.ModelItemId, r.Flags));
			Assert.Equal(new[] { (typeof(ILoadCase).GUID, loadCase.Id, ModelItemChangeFlags.Delete), (typeof(IMember1D).GUID, 7, ModelItemChangeFlags.Add | ModelItemChangeFlags.Change) }, records);
			Assert.True(fed.ModelChanges.IsGeometryChanged());
			fed.ModelChanges.Clear();
			Assert.Empty(fed.ModelChanges.ChangedItems);
			Assert.False(fed.ModelChanges.IsGeometryChanged());
		}
	}
}
