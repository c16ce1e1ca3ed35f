using System;
using System.IO;
using System.Linq;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Structure;
using Perst;
using Xunit;

namespace Tests.GALVENO165
{
	public class StructModelFEDTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "fed-" + Guid.NewGuid() + ".dbs");
		private StructModelFED model;

		/// <summary>
		/// The model database a project opens: a Perst storage whose root is the container storage.
		/// </summary>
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
		public void ModelOfTwoMembersIsSavedAndOpenedAgain()
		{
			var fed = Open();
			var project = fed.ProjectDataClassFactory.CreateProjectData();
			IMaterial steel = fed.MaterialFactory.CreateMatSteel(1);
			steel.Name = "S 235";
			var points = new[] { fed.GeomItemFactory.CreatePoint(0, 0, 0), fed.GeomItemFactory.CreatePoint(0, 0, 3), fed.GeomItemFactory.CreatePoint(4, 0, 3) };
			for (int i = 0; i < 2; i++)
			{
				ILineSegment3D segment = fed.GeomItemFactory.CreateLineSegment(points[i], points[i + 1]);
				var element = new Element1D();
				fed.ContainerStorage.GetContainer<IElement1D>().AddWithId(element, 10 + i);
				element.Name = "E" + i;
				element.LineSegment = segment;
				var member = new Member1D();
				fed.ContainerStorage.GetContainer<IMember1D>().AddWithId(member, 20 + i);
				member.Name = i == 0 ? "Column" : "Beam";
				member.Geometry = fed.GeomItemFactory.CreatePolyline();
				member.Geometry.Segments.Add(segment);
				member.Elements1D.Add(element);
			}
			fed.Commit();
			fed.Dispose();

			fed = Open();
			// Opening again finds the stored project record instead of making a second one.
			var again = fed.ProjectDataClassFactory.CreateProjectData();
			Assert.Equal((project.Id, CountryCode.Europe), (again.Id, again.Code));
			Assert.Single(fed.ContainerStorage.GetContainer<IProjectData>().GetElements());
			var material = fed.ContainerStorage.GetContainer<IMaterial>().GetValue(steel.Id);
			Assert.IsType<MatSteelECEN>(material);
			Assert.Equal("S 235", material.Name);

			var members = fed.ContainerStorage.GetContainer<IMember1D>().GetElements().Values.OrderBy(m => m.Id).ToList();
			Assert.Equal(new[] { (20, "Column", "E0"), (21, "Beam", "E1") }, members.Select(m => (m.Id, m.Name, m.Elements1D.Single().Name)));
			ISegment3D column = members[0].Geometry.Segments.Single(), beam = members[1].Geometry.Segments.Single();
			Assert.Same(members[0].Elements1D[0].LineSegment, column);
			Assert.Equal((0.0, 3.0), (column.StartPoint.Z, column.EndPoint.Z));
			Assert.Equal(4.0, beam.EndPoint.X);
			// The members meet in one stored node.
			Assert.Same(column.EndPoint, beam.StartPoint);
		}
	}
}
