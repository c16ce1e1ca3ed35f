using System;
using System.IO;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Mat.Concrete;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModelEF;
using Perst;
using Xunit;

namespace Tests.GALVENOStructModelLibrariesMater
{
	// Both ask the product library, whose storages are shared (StorageManager.Instance).
	[Collection("Material library")]
	public class MaterialFactoryEN2023Tests
	{
		[Fact]
		public void FactoryCreatesTheLibraryConcreteByNameAndStoresIt()
		{
			// A catalogue with one EN concrete table holding C30/37.
			var path = Path.Combine(Path.GetTempPath(), "mprl-" + Path.GetRandomFileName() + ".sqlite");
			using (var db = new MprlDbContext(path, false))
			{
				var table = new MprlTableHeader { TableId = 1, UniqueTableId = Guid.NewGuid(), Name = "EN 1992-1-1", GroupName = "Concrete", TableGroupId = Guid.NewGuid(), ContainerType = TableContainerType.Material, MaterialType = MaterialType.Concrete, CountryCode = CountryCode.EN };
				var concrete = new MprlMaterialConcreteECEN { Name = "C30/37", Fck = 30e6, E = 33e9, DatabaseTableUniqueId = table.UniqueTableId };
				db.TableHeaders.Add(table);
				db.MprlMaterialConcreteECEN.Add(concrete);
				table.Elements.Add(new MprlElementHeader { Name = concrete.Name, UniqueElementId = concrete.UniqueElementId, ElementTableType = TableContainerType.Material, DatabaseTableType = EfTableType.MaterialConcreteECEN });
				db.SaveChanges();
			}

			StorageManager.Instance.GetStorageByType(StorageType.EntityFramework, path);
			var file = Path.Combine(Path.GetTempPath(), "mat-" + Guid.NewGuid() + ".dbs");
			Storage perst = StorageFactory.Instance.CreateStorage();
			perst.Open(file, 1 << 20);
			try
			{
				var cs = new ContainerStorage(perst);
				perst.Root = cs;
				var factory = new MaterialFactoryEN2023(cs, new SyneLin.MprlManager.MprlManager(StorageType.EntityFramework));

				var mat = Assert.IsType<MatConcreteEN2023>(factory.CreateMatConcrete("C30/37"));
				Assert.Equal("C30/37", mat.Name);
				Assert.Equal(30e6, mat.Fck);
				Assert.Same(mat, cs.GetContainer<IMaterial>().GetValue(mat.Id));
				Assert.Null(factory.CreateMatConcrete("C99/99"));
			}
			finally
			{
				perst.Close();
				File.Delete(file);
				StorageManager.Instance.CloseAll();
			}
		}
	}
}
