using System;
using System.IO;
using System.Linq;
using AnalysisModel;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using RSTAB8;
using RSTAB8Support;
using StructuralModelTools.Creator;
using SyneLin.IdeaProject;
using Xunit;
using Om = SyneLin.OpenModel;

namespace Tests.RSTAB8Support
{
	[Collection("Material library")]
	public class Rstab8ImportTests : IDisposable
	{
		private const int Combination = 1073741824 + 1;

		private readonly string dir = Path.Combine(Path.GetTempPath(), "rstab8-" + Guid.NewGuid());
		private readonly Rstab8Model host = new Rstab8Model { Name = "Frame.rs8" };
		private StructModelFED model;

		public void Dispose()
		{
			host.Dispose();
			model?.Dispose();
			if (Directory.Exists(dir))
			{
				Directory.Delete(dir, true);
			}
		}

		/// <summary>The import's steps that this half of the converter holds, run on the host's model.</summary>
		private sealed class HostImport : StructuralModelFromRstab8
		{
			public unsafe void Results(IModel* rstab, IStructuralModel sm, IAnalysisModel am)
			{
				InitCoordinateSystem(rstab);
				AddAnalysisModel(rstab, sm, am);
				Assert.True(AddResults(null, null, rstab, sm, am, true, false));
			}

			public static string Ids(params int[] ids) => UnParseID(ids);

			public unsafe IPoint3D Node(IModel* rstab, IStructuralModel sm, double x, double y, double z, int id)
			{
				InitCoordinateSystem(rstab);
				InitializeStructuralModelMaps(sm);
				return AddNode(sm.GeomItemFactory, x, y, z, id);
			}

			public unsafe void SelfWeight(IModel* rstab, ILoadCase loadCase, double x, double y, double z, IStructuralModel sm)
			{
				InitCoordinateSystem(rstab);
				GenerateSelfWeight(loadCase, x, y, z, sm);
			}
		}

		private StructModelFED Open()
		{
			Directory.CreateDirectory(dir);
			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
			return model;
		}

		private static Om.ReferenceElement Ref(Om.OpenElementId item) => new Om.ReferenceElement(item);

		/// <summary>Two 3 m columns (members 40, 41 of elements 30, 31), load case 60 and the host's combination 1 kept as a load case.</summary>
		private static Om.OpenModel Frame()
		{
			var om = new Om.OpenModel();
			var concrete = new Om.Material.MatConcreteEc2 { Id = 70, Name = "C30/37", E = 33e9, Ecm = 33e9, Fck = 30e6 };
			om.MatConcrete.Add(concrete);
			var css = new Om.CrossSection.CrossSectionParameter { Id = 80, Name = "R", Material = Ref(concrete) };
			Om.CrossSection.CrossSectionFactory.FillRectangle(css, 0.3, 0.5);
			om.CrossSection.Add(css);
			for (int i = 0; i < 3; i++)
			{
				om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 10 + i, Name = "N" + i, Z = 3 * i });
			}
			for (int i = 0; i < 2; i++)
			{
				var segment = new Om.Geometry3D.LineSegment3D { Id = 20 + i, StartPoint = Ref(om.Point3D[i]), EndPoint = Ref(om.Point3D[i + 1]) };
				om.LineSegment3D.Add(segment);
				var element = new Om.Model.Element1D { Id = 30 + i, Name = "E" + i, Segment = Ref(segment), CrossSectionBegin = Ref(css) };
				om.Element1D.Add(element);
				om.Member1D.Add(new Om.Model.Member1D { Id = 40 + i, Name = "M" + i, Member1DType = Om.Model.Member1DType.Column, Elements1D = { Ref(element) } });
			}
			var group = new Om.Loading.LoadGroupEC { Id = 50, Name = "G", GroupType = Om.Loading.LoadGroupType.Permanent };
			om.LoadGroup.Add(group);
			om.LoadCase.Add(new Om.Loading.LoadCase { Id = 60, Name = "LC1", LoadType = Om.Loading.LoadCaseType.Permanent, LoadGroup = Ref(group) });
			om.LoadCase.Add(new Om.Loading.LoadCase { Id = Combination, Name = "CO1", LoadType = Om.Loading.LoadCaseType.Permanent, LoadGroup = Ref(group) });
			return om;
		}

		/// <summary>
		/// Self-weight of a 6 m column of two elements (E0 0-3 m, E1 3-6 m) with gravity along the
		/// host's downward Z: a global load, and the element without a section still takes its
		/// span, so E1's load stays on the upper half.
		/// </summary>
		[Fact]
		public unsafe void SelfWeightIsGlobalAndKeepsTheSpansOfTheElements()
		{
			Om.OpenModel om = Frame();
			om.Member1D.Clear();
			om.Member1D.Add(new Om.Model.Member1D { Id = 40, Name = "M0", Member1DType = Om.Model.Member1DType.Column, Elements1D = { Ref(om.Element1D[0]), Ref(om.Element1D[1]) } });
			new StructuralModelCreator().Create(Open(), om, out _);
			IMember1D member = model.ContainerStorage.GetContainer<IMember1D>().GetElements().Values.Single();
			member.Elements1D[0].CrossSectionBegin = null;
			ILoadCase loadCase = model.ContainerStorage.GetContainer<ILoadCase>().GetElements().Values.First();
			loadCase.LoadsOnLine.Clear();

			new HostImport().SelfWeight(host.Open(), loadCase, 0, 0, 1, model);

			ILoadOnLine load = loadCase.LoadsOnLine.Single();
			Assert.Equal(GALVENO.StructModel.Loading.LoadDirection.LoadDirection_Global, load.Direction);
			Assert.Equal(0.5, load.RelativeBeginPosition, 9);
			Assert.Equal(1.0, load.RelativeEndPosition, 9);
		}

		private static MemberForces At(double x, double n, double my = 0) => new MemberForces { Location = x, N = n, My = my };

		/// <summary>
		/// The host's member forces of a load case and of a combination (the load case with the
		/// shifted id) go into the analysis model's result files at the host's locations; a
		/// location given in one loading only is interpolated in the other.
		/// </summary>
		[Fact]
		public unsafe void MemberForcesOfLoadCasesAndCombinationsBecomeResultFiles()
		{
			new StructuralModelCreator().Create(Open(), Frame(), out _);
			host.SetMemberForces(LoadingType.LoadCaseType, 60, 40, new[] { At(0, -10), At(1.5, -15, 4.5), At(3, -20) });
			host.SetMemberForces(LoadingType.LoadCaseType, 60, 41, new[] { At(0, -5), At(3, -5) });
			host.SetMemberForces(LoadingType.LoadCombinationType, 1, 40, new[] { At(0, -30), At(3, -40) });
			// the project's analysis model, registered as the export wizard registers it
			model.AnalysisModelManagerData.AddDescriptor(new AnalysisModelDescriptor { RelativePath = DefaultFileNames.K2SolverRelativeResultLocation });
			string amDir = Path.Combine(dir, DefaultFileNames.AnalysisModelDirectory, DefaultFileNames.K2SolverRelativeResultLocation);
			Directory.CreateDirectory(amDir);

			using (var am = AnalysisModelK2.GetInstance(amDir))
			{
				new HostImport().Results(host.Open(), model, am);

				Assert.Equal(GALVENO.Results.SolverType.AutoDesign1D, model.AnalysisModelManagerData.AnalysisModelDescriptorData.AnalysisSolverType);
				Assert.Equal(3, am.Nodes.Count);
				Assert.Equal(new[] { 30, 31 }, am.MapStructuralElem1D.Keys.OrderBy(k => k));
				string file = am.NameSolverInputFileNoExt;
				Assert.Equal(new long[] { 2, 60, Combination }, Longs(file + ".s99"));
				// element 30: 3 sections of 2 load cases (1 + 12 floats each); element 31: 2 sections
				Assert.Equal(new long[] { 2, 2, 30, 3, 0, 31, 2, 3 * 13 * 4 }, Longs(file + ".s04"));
				float[] r = Floats(file + ".r04");
				Assert.Equal(new float[] { 0.5f, -15, 0, 0, 0, 4.5f, 0, -35, 0, 0, 0, 0, 0 }, r.Skip(13).Take(13));
				// member 41 has no combination results: zeros
				Assert.Equal(new float[] { 1, -5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, r.Skip(4 * 13).Take(13));
				Assert.Equal(new long[] { 0, 0 }, Longs(file + ".s01"));
			}
		}

		/// <summary>
		/// With the host's Z axis downward the nodes come with Y and Z reversed; a node read again
		/// is the same item with the new coordinates.
		/// </summary>
		[Fact]
		public unsafe void NodesFollowTheHostsAxesAndAreUpdatedInPlace()
		{
			Open();
			var import = new HostImport();
			IPoint3D node = import.Node(host.Open(), model, 1, 2, 3, 5);
			Assert.Equal(new[] { 1.0, -2, -3 }, new[] { node.X, node.Y, node.Z });
			Assert.Equal("5", ((IModelItem)node).Name);

			host.GlobalZDownward = false;
			IPoint3D again = import.Node(host.Open(), model, 1, 2, 4, 5);
			Assert.Same(node, again);
			Assert.Equal(new[] { 1.0, 2, 4 }, new[] { node.X, node.Y, node.Z });
		}

		/// <summary>
		/// The host's id lists: ranges, spaces around dashes, non-numbers and ids below 1 left out;
		/// written back, three or more in a row become a range, a pair stays a pair.
		/// </summary>
		[Fact]
		public void IdListsOfTheHostAreParsed()
		{
			var import = new StructuralModelFromRstab8();
			Assert.Equal(new[] { 1, 3, 4, 5, 9 }, import.ParseID("1, 3 - 5,x,0 9"));
			Assert.Equal(new[] { 1, 2 }, import.ParseID("-1-2"));
			Assert.Empty(import.ParseID("  "));
			Assert.Equal("1-3,5,7,8", HostImport.Ids(1, 2, 3, 5, 7, 8));
		}

		private static long[] Longs(string path)
		{
			var bytes = File.ReadAllBytes(path);
			return Enumerable.Range(0, bytes.Length / 8).Select(i => BitConverter.ToInt64(bytes, 8 * i)).ToArray();
		}

		private static float[] Floats(string path)
		{
			var bytes = File.ReadAllBytes(path);
			return Enumerable.Range(0, bytes.Length / 4).Select(i => BitConverter.ToSingle(bytes, 4 * i)).ToArray();
		}
	}
}
