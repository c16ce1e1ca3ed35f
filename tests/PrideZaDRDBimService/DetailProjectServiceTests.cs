using System;
using System.IO;
using DRDModeler.Data;
using GALVENO.Services.Common;
using GALVENO.Services.Setup;
using PrideZa;
using PrideZa.DRDBimService;
using PrideZa.DRDStructuralModel;
using SyneLin;
using SyneLin.Common;
using SyneLin.WsBase;
using Tests.PrideZaDRDStructuralModel;
using Unity;
using Xunit;

namespace Tests.PrideZaDRDBimService
{
	[Collection("SharedAppData")]
	public class DetailProjectServiceTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "DetailProjectServiceTests-" + Guid.NewGuid().ToString("N"));
		private readonly Project project;

		public DetailProjectServiceTests()
		{
			if (SharedAppData.Container == null)
				SharedAppData.Container = new UnityContainer();
			project = new Project()
			{
				ServiceInputParam = WallModel.Input(NationalAnnexCode.DK_N),
				ProjectLocation = new ProjectLocationInfo() { TempDir = Path.Combine(root, "temp"), DetailDir = Path.Combine(root, "detail") },
			};
			Directory.CreateDirectory(project.ProjectLocation.DetailDir);
		}

		public void Dispose()
		{
			if (Directory.Exists(root))
				Directory.Delete(root, true);
		}

		[Fact]
		public void Wall_detail_is_kept_as_an_archive_by_its_item_id_and_read_back()
		{
			var service = new DetailProjectService(new ConcreteWallCreator());
			var wall = WallModel.Wall(42);

			string dir = service.Initialize(project, wall);
			Assert.Equal(Path.Combine(project.ProjectLocation.TempDir, "Wall42"), dir);
			Assert.True(File.Exists(Path.Combine(dir, "Data.wsDet")));

			service.Save(project, wall);
			string archive = Path.Combine(project.ProjectLocation.DetailDir, "Wall42.ideadet");
			Assert.True(File.Exists(archive));

			// Without the working folder the archive is unpacked into a new one.
			Directory.Delete(dir, true);
			Assert.Equal(dir, service.Initialize(project, wall));
			var doc = DataSerializer<MainDataContract>.ReadXML(Path.Combine(dir, "Data.wsDet"));
			Assert.Equal("W1", doc.Items[2].Geometry[1].Name);

			service.Delete(project, wall);
			Assert.False(Directory.Exists(dir));
			Assert.False(File.Exists(archive));
		}

		[Fact]
		public void Saving_a_wall_never_initialized_fails_and_a_working_folder_wins_over_the_archive()
		{
			var service = new DetailProjectService(new ConcreteWallCreator());
			var wall = WallModel.Wall(5);
			Assert.Throws<InvalidOperationException>(() => service.Save(project, wall));

			string dir = service.Initialize(project, wall);
			service.Save(project, wall);
			File.WriteAllText(Path.Combine(dir, "edit.txt"), "unsaved");
			Assert.Equal(dir, service.Initialize(project, wall));
			Assert.True(File.Exists(Path.Combine(dir, "edit.txt")));
		}

		[Fact]
		public void A_failed_extraction_leaves_no_working_folder_and_the_archive_is_kept()
		{
			var service = new DetailProjectService(new ConcreteWallCreator());
			var wall = WallModel.Wall(7);
			string archive = Path.Combine(project.ProjectLocation.DetailDir, "Wall7.ideadet");
			File.WriteAllText(archive, "not an archive");

			Assert.Throws<IOException>(() => service.Initialize(project, wall));

			// Without a working folder, saving refuses instead of packing an empty folder over the archive.
			Assert.Throws<InvalidOperationException>(() => service.Save(project, wall));
			Assert.Equal("not an archive", File.ReadAllText(archive));
		}

		private class Project : IIdeaProject
		{
			public IServiceInputParam ServiceInputParam { get; set; }

			public ProjectLocationInfo ProjectLocation { get; set; }

			public ProjectInfo ProjectInfo { get; set; }

			public ILibEntityRepository LibraryEntityRepository { get; set; }

			public PrideZa.ConnectionDataStore.IConnectionDataStore ConnectionDataStore { get; set; }

			public void Save()
			{
			}

			public void Dispose()
			{
			}
		}
	}
}
