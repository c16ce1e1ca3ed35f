using System;
using System.IO;
using System.Linq;
using GALVENO;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModelEF;
using Xunit;

namespace Tests.SyneLin049
{
	public class LibraryBrowserTests
	{
		/// <summary>The user's section library over its own database file (what the browser reads the "Shapes" branch from).</summary>
		private sealed class UserLibrary : IUserMprlDatabaseService
		{
			public UserLibrary(UserMprlEF6Context db)
			{
				CssQueryService = new UserMprlCssQueryService(db);
				GcssQueryService = new UserMprlGcssQueryService(db);
				TableRepository = new UserMprlRepository<Table>(db, db.Tables);
				CssRepository = new UserMprlRepository<CrossSection>(db, db.CrossSections);
				GcssRepository = new UserMprlRepository<GeneralCrossSection>(db, db.GeneralCrossSections);
			}

			public IUserMprlCssQueryService CssQueryService { get; }
			public IUserMprlGcssQueryService GcssQueryService { get; }
			public IUserMprlRepository<Table> TableRepository { get; }
			public IUserMprlRepository<CrossSection> CssRepository { get; }
			public IUserMprlRepository<GeneralCrossSection> GcssRepository { get; }
		}

		private static string Temp(string kind) => Path.Combine(Path.GetTempPath(), kind + "-" + Path.GetRandomFileName() + ".sqlite");

		[Fact]
		public void BrowserListsTheMaterialsAndSectionsOfTheChosenCodeThenTheUserShapes()
		{
			var catalogue = Temp("mprl");
			using (var db = new MprlDbContext(catalogue, false))
			{
				db.TableHeaders.Add(new MprlTableHeader { UniqueTableId = Guid.NewGuid(), Name = "EN 10025-2", GroupName = "Steel", TableGroupId = Guid.NewGuid(), ContainerType = TableContainerType.Material, MaterialType = MaterialType.Steel, CountryCode = CountryCode.EN });
				db.TableHeaders.Add(new MprlTableHeader { UniqueTableId = Guid.NewGuid(), Name = "IPE", GroupName = "I sections", TableGroupId = Guid.NewGuid(), ContainerType = TableContainerType.CrossSection, CountryCode = CountryCode.EN });
				db.TableHeaders.Add(new MprlTableHeader { UniqueTableId = Guid.NewGuid(), Name = "ASTM A992", GroupName = "Steel", TableGroupId = Guid.NewGuid(), ContainerType = TableContainerType.Material, MaterialType = MaterialType.Steel, CountryCode = CountryCode.American });
				db.SaveChanges();
			}

			var storage = StorageManager.Instance.GetStorageByType(StorageType.EntityFramework, catalogue);
			try
			{
				using (var userDb = UserMprlEF6Context.CreateAndInit(Temp("user-mprl"), false))
				{
					new UserMprlRepository<Table>(userDb, userDb.Tables).Add(new Table { Id = Guid.NewGuid(), Name = "My channels", ShapeId = ShapeSteelChannel.Id }).GetAwaiter().GetResult();
					var tree = new TreeVM(storage, new MprlFilter { CountryCodeFilter = CountryCode.EN }, false, new UserLibrary(userDb));

					var library = tree.TreeRoot[0];
					Assert.Equal("MPRL", library.Name);
					Assert.Equal(new[] { "Material", "Cross section CS" }, library.Children.Select(x => x.Name));
					var tables = library.Children.SelectMany(c => c.Children).SelectMany(g => g.Children).ToList();
					Assert.Equal(new[] { "EN 10025-2", "IPE" }, tables.Select(t => t.Name));
					Assert.All(tables, t => Assert.Equal(Level.Table, t.Level));

					var shapes = tree.TreeRoot[1];
					Assert.Equal("Shapes", shapes.Name);
					var steel = Assert.Single(shapes.Children);
					Assert.Equal(UserMprlMaterial.Steel.ToString(), steel.Name);
				}
			}
			finally
			{
				StorageManager.Instance.CloseAll();
			}
		}
	}
}
