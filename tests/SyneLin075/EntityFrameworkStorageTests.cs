using System;
using System.IO;
using GALVENO;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.MprlModel.Mat.Concrete;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Material.Steel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModelEF;
using Xunit;

namespace Tests.SyneLin075
{
	public class EntityFrameworkStorageTests
	{
		/// <summary>A small catalogue: one EN steel table with S 235 and S 355.</summary>
		private static string Catalogue()
		{
			var path = Path.Combine(Path.GetTempPath(), "mprl-" + Path.GetRandomFileName() + ".sqlite");
			using (var db = new MprlDbContext(path, false))
			{
				var table = new MprlTableHeader { TableId = 1, UniqueTableId = Guid.NewGuid(), Name = "EN 10025-2", GroupName = "Steel", TableGroupId = Guid.NewGuid(), ContainerType = TableContainerType.Material, MaterialType = MaterialType.Steel, CountryCode = CountryCode.EN };
				db.TableHeaders.Add(table);
				int order = 0;
				foreach (var (name, fy) in new[] { ("S 235", 235e6), ("S 355", 355e6) })
				{
					var steel = new MprlMaterialSteelECEN { Name = name, fy = fy, fu = fy + 120e6, E = 210e9, DatabaseTableUniqueId = table.UniqueTableId };
					db.MprlMaterialSteelEcen.Add(steel);
					table.Elements.Add(new MprlElementHeader { Name = name, UniqueElementId = steel.UniqueElementId, ElementTableType = TableContainerType.Material, DatabaseTableType = EfTableType.MaterialSteelECEN, ElementOrder = order++ });
				}

				db.SaveChanges();
			}

			return path;
		}

		[Fact]
		public void StorageManagerOpensTheCatalogueAndFindsAnElementByName()
		{
			var storage = StorageManager.Instance.GetStorageByType(StorageType.EntityFramework, Catalogue());
			try
			{
				var header = storage.SearchElement(new MprlFilter { ContainerType = TableContainerType.Material, CountryCodeFilter = CountryCode.EN }, "S 355");
				var steel = Assert.IsType<MprlMaterialSteelECEN>(storage.GetElement(header));
				Assert.Equal("S 355", steel.Name);
				Assert.Equal(355e6, steel.fy);
				Assert.Equal(475e6, steel.fu);

				Assert.Null(storage.SearchElement(new MprlFilter { ContainerType = TableContainerType.CrossSection }, "S 355"));
			}
			finally
			{
				StorageManager.Instance.CloseAll();
			}
		}

		[Fact]
		public void ConcreteWrittenToTheDatabaseReadsBackWithItsKinds()
		{
			var path = Path.Combine(Path.GetTempPath(), "mprl-" + Path.GetRandomFileName() + ".sqlite");
			var concrete = new MprlMaterialConcreteECEN { Name = "C30/37", Fck = 30e6, CementClass = ConcCementClass.R, AggregateType = ConcAggregateType.Basalt, DiagramType = ConcDiagramType.Parabolic };
			var table = new MprlTableHeader { UniqueTableId = Guid.NewGuid(), Name = "EN 1992-1-1", ContainerType = TableContainerType.Material, MaterialType = MaterialType.Concrete };
			table.Elements.Add(new MprlElementHeader { Name = concrete.Name, UniqueElementId = concrete.UniqueElementId, DatabaseTableType = EfTableType.MaterialConcreteECEN });
			using (var db = new MprlDbContext(path, false))
			{
				db.TableHeaders.Add(table);
				db.MprlMaterialConcreteECEN.Add(concrete);
				db.SaveChanges();
			}

			var storage = new EntityFrameworkStorage { Path = path };
			storage.Load(true);
			try
			{
				var read = Assert.IsType<MprlMaterialConcreteECEN>(storage.GetElement(Assert.Single(storage.GetTable(table.UniqueTableId))));
				Assert.NotSame(concrete, read);
				Assert.Equal(30e6, read.Fck);
				Assert.Equal(ConcCementClass.R, read.CementClass);
				Assert.Equal(ConcAggregateType.Basalt, read.AggregateType);
				Assert.Equal(ConcDiagramType.Parabolic, read.DiagramType);
				Assert.Null(storage.GetTable(Guid.NewGuid()));
			}
			finally
			{
				storage.Close();
			}
		}
	}
}
