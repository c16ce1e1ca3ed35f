using System;
using System.IO;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;
using Perst;
using Xunit;

namespace Tests.GALVENOStructModelLoading
{
	public class LoadingItemFactoryTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "lf-" + Guid.NewGuid() + ".dbs");
		private Storage db;

		public void Dispose()
		{
			db?.Close();
			File.Delete(file);
		}

		private IContainerStorage Open()
		{
			db = StorageFactory.Instance.CreateStorage();
			db.Open(file, 1 << 20);
			if (db.Root == null)
			{
				db.Root = new ContainerStorage(db);
			}
			return (IContainerStorage)db.Root;
		}

		[Fact]
		public void LoadCasesOfTheEuropeanSetAreStoredInTheModelAndOpenAgain()
		{
			var storage = Open();
			var factory = new LoadingItemFactoryEC(storage);
			var lc1 = factory.CreateLoadCase();
			lc1.Name = "Self weight";
			var lc2 = factory.CreateLoadCase();
			lc2.Name = "Snow";
			storage.Commit();
			db.Close();
			db = null;

			var cases = Open().GetContainer<ILoadCase>().GetElements().Values.OrderBy(l => l.Id).ToList();
			Assert.Equal(new[] { (1, "Self weight"), (2, "Snow") }, cases.Select(l => (l.Id, l.Name)));
		}
	}
}
