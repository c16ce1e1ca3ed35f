using System;
using System.IO;
using System.Linq;
using AnalysisModel;
using AnalysisModelCreator;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using Perst;
using Xunit;

namespace Tests.AnalysisModelCreator
{
	/// <summary>
	/// StructuralAnalysisMerge: the beam elements of a recalculated model moved into the analysis
	/// model of a two-span beam, and members left out of the calculation dropped from it.
	/// </summary>
	public class StructuralAnalysisMergeTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "am030." + Guid.NewGuid().ToString("N"));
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
			Directory.Delete(dir, true);
		}

		/// <summary>Two spans, elements 10 and 11, of member 20.</summary>
		private IMember1D TwoSpanBeam()
		{
			Directory.CreateDirectory(dir);
			model = new StructModelFED(new Repository(Path.Combine(dir, "model.dbs")));
			model.SetDesignCode(CountryCode.Europe, null);
			var member = new Member1D();
			model.ContainerStorage.GetContainer<IMember1D>().AddWithId(member, 20);
			for (int i = 0; i < 2; i++)
			{
				var element = new Element1D();
				model.ContainerStorage.GetContainer<IElement1D>().AddWithId(element, 10 + i);
				member.Elements1D.Add(element);
			}
			return member;
		}

		private static FemElement1D Beam(int id, int begin, int end, double length)
		{
			return new FemElement1D(FemElement1DType.CBAR) { ID = id, IdBeginNode = begin, IdEndNode = end, IdPhysicalType1D = 1, Length = length, DirectionZ = 1, EccentricityBeginZ = 0.1 };
		}

		[Fact]
		public void RecalculatedSpanReplacesItsElements_AndMembersLeftOutAreDropped()
		{
			IMember1D member = TwoSpanBeam();
			using (var target = AnalysisModelK2.GetInstance(Path.Combine(dir, "target")))
			using (var temp = AnalysisModelK2.GetInstance(Path.Combine(dir, "temp")))
			{
				target.MapStructuralElem1D[10] = new IFemElement1D[] { Beam(1, 1, 2, 3), Beam(2, 2, 3, 3) }.ToList();
				target.MapStructuralElem1D[11] = new IFemElement1D[] { Beam(3, 3, 4, 3), Beam(4, 4, 5, 3) }.ToList();
				// span 10 recalculated in three elements
				temp.MapStructuralElem1D[10] = new IFemElement1D[] { Beam(1, 1, 6, 2), Beam(2, 6, 7, 2), Beam(3, 7, 3, 2) }.ToList();

				StructuralAnalysisMerge.MergeAnalysisModel(new ServiceInputData { StructuralModel = model }, temp, target);

				var span = target.MapStructuralElem1D[10];
				// numbered on from the highest id of the target, as beams, with the nodes, length and eccentricities copied
				Assert.Equal(new[] { (5, 1, 6), (6, 6, 7), (7, 7, 3) }, span.Select(e => (e.ID, e.IdBeginNode, e.IdEndNode)));
				Assert.All(span, e => Assert.Equal((FemElement1DType.CBAR, 2.0, 0.1, 1.0), (e.Type, e.Length, e.EccentricityBeginZ, e.DirectionZPrinciple)));
				Assert.Equal(new[] { 3, 4 }, target.MapStructuralElem1D[11].Select(e => e.ID));

				StructuralAnalysisMerge.RemoveNotCalulatedMemberFromModel(new[] { member, null }, target);
				Assert.Empty(target.MapStructuralElem1D);
			}
		}
	}
}
