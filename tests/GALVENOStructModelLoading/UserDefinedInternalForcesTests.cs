using System;
using System.IO;
using System.Linq;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using Perst;
using Xunit;

namespace Tests.GALVENOStructModelLoading
{
	public class UserDefinedInternalForcesTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "udf-" + Guid.NewGuid());
		private StructModelFED model;

		private sealed class Repository : IRepository
		{
			private readonly Storage db = StorageFactory.Instance.CreateStorage();

			public Repository(string file)
			{
				db.Open(file, 1 << 20);
				db.Root = new ContainerStorage(db);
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
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ForcesGivenOnLoadCasesAreCachedAndReadAtPositions()
		{
			Directory.CreateDirectory(dir);
			model = new StructModelFED(new Repository(Path.Combine(dir, "model.dbs"))) { WorkingDirectory = dir };
			model.SetDesignCode(CountryCode.Europe, null);
			var member = new Member1D();
			model.ContainerStorage.GetContainer<IMember1D>().AddWithId(member, 5);
			member.Geometry = model.GeomItemFactory.CreatePolyline();
			member.Geometry.Segments.Add(model.GeomItemFactory.CreateLineSegment(model.GeomItemFactory.CreatePoint(0, 0, 0), model.GeomItemFactory.CreatePoint(4, 0, 0)));

			var factory = new UserDefinedInternalForcesFactory(model.ContainerStorage);
			LoadCase AddCase(int id, Action<UserDefinedInternalForcesDataGraphItem> fill)
			{
				var lc = new LoadCase();
				model.ContainerStorage.GetContainer<ILoadCase>().AddWithId(lc, id);
				var graph = (UserDefinedInternalForcesDataGraphItem)factory.CreateUserDefinedInternalForcesDataGraphItem();
				fill(graph);
				var data = factory.CreateUserDefinedInternalForcesData(new IModelItem[] { member }, new IModelItem[] { member }, UserDefinedInternalForcesDataAction.Replace, "");
				data.AddItem(graph);
				var forces = factory.CreateUserDefinedInternalForces();
				forces.AddData(data);
				lc.AddAttribute(forces);
				return lc;
			}

			var lc1 = AddCase(1, g =>
			{
				g[ItemName.My] = factory.CreateUserDefinedInternalForcesDataOneLinearGraphItem(0, 1, true, 10, 30);
				// Absolute positions 1 m to 3 m of the 4 m member.
				g[ItemName.N] = factory.CreateUserDefinedInternalForcesDataOneConstantGraphItem(1, 3, false, -5);
			});
			var lc2 = AddCase(2, g => g[ItemName.Mz] = factory.CreateUserDefinedInternalForcesDataOneParabolicGraphItem(0, 1, true, 0, 0, 8));
			model.Commit();

			var provider = new UserDefinedInternalForcesProvider(model);
			Assert.True(provider.IsAny);
			var positions = new[] { 0.0, 0.5, 1.0 };
			double[] f1 = provider.GetInternalForcesOnItem(member, lc1, positions, out bool[] replace1);
			// Six forces per position: N, Vy, Vz, Mx, My, Mz.
			Assert.Equal(new[] { 0.0, -5.0, 0.0 }, new[] { f1[0], f1[6], f1[12] });
			Assert.Equal(new[] { false, true, false }, new[] { replace1[0], replace1[6], replace1[12] });
			Assert.Equal(new[] { 10.0, 20.0, 30.0 }, new[] { f1[4], f1[10], f1[16] });
			double[] f2 = provider.GetInternalForcesOnItem(member, lc2, positions, out _);
			Assert.Equal(new[] { 0.0, 8.0, 0.0 }, new[] { f2[5], f2[11], f2[17] }.Select(v => Math.Round(v, 9)));
			provider.Close();

			// Opened again, the cache comes from the database file in the working directory.
			Assert.True(File.Exists(Path.Combine(dir, UserDefinedInternalForcesProvider.UserDefinedInternalForcesDbName)));
			provider = new UserDefinedInternalForcesProvider(model);
			Assert.False(provider.IsAnyOnItem(lc1));
			Assert.Equal(new[] { (0.0, 2), (0.25, 1), (0.75, 1), (1.0, 2) }, provider.GetAdvancedPositionOnItem(member).Select(p => (p.Key, p.Value)));
			Assert.Equal(-5.0, provider.GetInternalForcesOnItem(member, lc1, new[] { 0.3 }, out _)[0]);
			provider.Clear();
			Assert.False(File.Exists(Path.Combine(dir, UserDefinedInternalForcesProvider.UserDefinedInternalForcesDbName)));
			provider.Dispose();
		}

		[Fact]
		public void ForcesChangedOnALoadCaseAreReadAgain()
		{
			Directory.CreateDirectory(dir);
			model = new StructModelFED(new Repository(Path.Combine(dir, "model.dbs"))) { WorkingDirectory = dir };
			model.SetDesignCode(CountryCode.Europe, null);
			var member = new Member1D();
			model.ContainerStorage.GetContainer<IMember1D>().AddWithId(member, 5);
			member.Geometry = model.GeomItemFactory.CreatePolyline();
			member.Geometry.Segments.Add(model.GeomItemFactory.CreateLineSegment(model.GeomItemFactory.CreatePoint(0, 0, 0), model.GeomItemFactory.CreatePoint(4, 0, 0)));
			var factory = new UserDefinedInternalForcesFactory(model.ContainerStorage);
			var lc = new LoadCase();
			model.ContainerStorage.GetContainer<ILoadCase>().AddWithId(lc, 1);
			var graph = (UserDefinedInternalForcesDataGraphItem)factory.CreateUserDefinedInternalForcesDataGraphItem();
			var normalForce = (IUserDefinedInternalForcesDataOneConstantGraphItem)factory.CreateUserDefinedInternalForcesDataOneConstantGraphItem(0, 1, true, -5);
			graph[ItemName.N] = normalForce;
			var data = factory.CreateUserDefinedInternalForcesData(new IModelItem[] { member }, new IModelItem[] { member }, UserDefinedInternalForcesDataAction.Replace, "");
			data.AddItem(graph);
			var forces = factory.CreateUserDefinedInternalForces();
			forces.AddData(data);
			lc.AddAttribute(forces);
			model.Commit();

			var provider = new UserDefinedInternalForcesProvider(model);
			Assert.Equal(-5.0, provider.GetInternalForcesOnItem(member, lc, new[] { 0.5 }, out _)[0]);

			// The user edits the force of the load case: the cache is built again.
			normalForce.Force = -8;
			model.ModelChanges.NotifyItemChange(lc);
			Assert.Equal(-8.0, provider.GetInternalForcesOnItem(member, lc, new[] { 0.5 }, out _)[0]);
			provider.Dispose();
		}
	}
}
