using System;
using System.IO;
using System.Linq;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.Services.Common;
using SyneLin.IdeaProject;
using SyneLin.StucturalModelFromOpenModel;
using StructuralModelTools.Creator;
using Xunit;
using Om = SyneLin.OpenModel;
using Res = SyneLin.OpenModel.Result;

namespace Tests.SyneLin177
{
	// Both ask the product library, whose storages are shared (StorageManager.Instance).
	[Collection("Material library")]
	public class OpenModelImportTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "om-" + Guid.NewGuid());
		private StructModelFED model;

		public void Dispose()
		{
			model?.Dispose();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// The project of the working directory, opened as its importers open it.
		/// </summary>
		private StructModelFED Open()
		{
			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
			return model;
		}

		private static Om.ReferenceElement Ref(Om.OpenElementId item) => new Om.ReferenceElement(item);

		/// <summary>
		/// Two columns on three points, sharing the middle point, and one load case of a load group.
		/// The lower column is an IPE 300 of steel given by its dimensions, the upper one a concrete
		/// rectangle 0.3 x 0.5 given as a component; steel and concrete have the same Id.
		/// </summary>
		private static Om.OpenModel Frame()
		{
			var om = new Om.OpenModel();
			var steel = new Om.Material.MatSteelEc2 { Id = 70, Name = "S 235", E = 210e9, fy = 235e6, fy40 = 215e6 };
			var concrete = new Om.Material.MatConcreteEc2 { Id = 70, Name = "C30/37", E = 33e9, Ecm = 33e9, Fck = 30e6 };
			om.MatSteel.Add(steel);
			om.MatConcrete.Add(concrete);
			var ipe = new Om.CrossSection.CrossSectionParameter { Id = 80, Name = "IPE300", Material = Ref(steel) };
			Om.CrossSection.CrossSectionFactory.FillRolledI(ipe, 0.15, 0.3, 0.0071, 0.0107, 0.015, 0, 0);
			var outline = new Om.Geometry2D.PolyLine2D { StartPoint = new Om.Geometry2D.Point2D { X = -0.15, Y = -0.25 } };
			foreach (var (x, y) in new[] { (0.15, -0.25), (0.15, 0.25), (-0.15, 0.25), (-0.15, -0.25) })
			{
				outline.Segments.Add(new Om.Geometry2D.LineSegment2D { EndPoint = new Om.Geometry2D.Point2D { X = x, Y = y } });
			}
			var rectangle = new Om.CrossSection.CrossSectionComponent { Id = 81, Name = "R", Components = { new Om.CrossSection.CssComponent { Material = Ref(concrete), Geometry = new Om.Geometry2D.Region2D { Outline = outline } } } };
			om.CrossSection.Add(ipe);
			om.CrossSection.Add(rectangle);
			for (int i = 0; i < 3; i++)
			{
				om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 10 + i, Name = "N" + i, Z = 3 * i });
			}
			for (int i = 0; i < 2; i++)
			{
				var segment = new Om.Geometry3D.LineSegment3D { Id = 20 + i, StartPoint = Ref(om.Point3D[i]), EndPoint = Ref(om.Point3D[i + 1]) };
				om.LineSegment3D.Add(segment);
				var element = new Om.Model.Element1D { Id = 30 + i, Name = "E" + i, Segment = Ref(segment), RotationRx = 0.5, CrossSectionBegin = Ref(om.CrossSection[i]) };
				om.Element1D.Add(element);
				om.Member1D.Add(new Om.Model.Member1D { Id = 40 + i, Name = "M" + i, Member1DType = Om.Model.Member1DType.Column, Elements1D = { Ref(element) } });
			}
			var group = new Om.Loading.LoadGroupEC { Id = 50, Name = "G", GroupType = Om.Loading.LoadGroupType.Permanent, GammaGSup = 1.35, Dzeta = 0.85 };
			om.LoadGroup.Add(group);
			om.LoadCase.Add(new Om.Loading.LoadCase { Id = 60, Name = "LC1", LoadType = Om.Loading.LoadCaseType.Permanent, Type = Om.Loading.LoadCaseSubType.SelfWeight, LoadGroup = Ref(group) });
			return om;
		}

		[Fact]
		public void OpenModelBecomesMembersOnSharedNodesWithItsLoadCase()
		{
			new StructuralModelCreator().Create(Open(), Frame(), out var messages);
			model.Commit();
			model.Dispose();

			// The items are stored under their open-model ids and read back from the database.
			var storage = Open().ContainerStorage;
			var members = storage.GetContainer<IMember1D>();
			Assert.Equal(new[] { 40, 41 }, members.GetElements().Keys.OrderBy(k => k));
			IMember1D m0 = members.GetValue(40), m1 = members.GetValue(41);
			Assert.Equal("M0", m0.Name);
			Assert.Equal(Member1DType.Column, m0.Member1DType);
			Assert.Same(storage.GetContainer<IElement1D>().GetValue(30), m0.Elements1D.Single());
			Assert.Equal(0.5, m0.Elements1D[0].RotationRx);
			ISegment3D s0 = m0.Elements1D[0].LineSegment, s1 = m1.Elements1D[0].LineSegment;
			Assert.Same(s0, m0.Geometry.Segments.Single());
			Assert.Equal(3, s0.EndPoint.Z);
			// The columns meet in one node of the model.
			Assert.Same(s0.EndPoint, s1.StartPoint);
			Assert.Same(storage.GetContainer<IPoint3D>().GetValue(11), s1.StartPoint);

			var group = storage.GetContainer<ILoadGroup>().GetValue(50);
			Assert.Equal(GALVENO.StructModel.Loading.LoadGroupType.Permanent, group.GroupType);
			Assert.Equal(0.85, group.Dzeta);
			// The lower column's section: the rolled I made from its dimensions, of steel 70.
			ICrossSection ipe = m0.Elements1D[0].CrossSectionBegin;
			Assert.Same(storage.GetContainer<ICrossSection>().GetValue(80), ipe);
			Assert.Same(ipe, m0.Elements1D[0].CrossSectionEnd);
			Assert.Equal(CrossSectionType.RolledI, ipe.CrossSectionType);
			ICssComponent steel = ipe.Components.Items.Single();
			Assert.Same(storage.GetContainer<IMaterial>().GetValue(70), steel.Material);
			Assert.Equal("S 235", steel.Material.Name);
			Assert.Equal(215e6, ((IMatSteelECEN)steel.Material).fy40);
			Assert.Equal(53.812e-4, ipe.CssCharact.A, 0.01e-4);
			// The upper one: the concrete rectangle, its concrete under the next free Id.
			ICssComponent concrete = m1.Elements1D[0].CrossSectionBegin.Components.Items.Single();
			var c30 = (IMatConcreteECEN)concrete.Material;
			Assert.Equal(71, c30.Id);
			Assert.Equal(30e6, c30.Fck);
			Assert.Equal(33e9, c30.E);
			Assert.Equal(0.15, m1.Elements1D[0].CrossSectionBegin.CssCharact.A, 12);

			var loadCase = storage.GetContainer<ILoadCase>().GetValue(60);
			Assert.Equal("LC1", loadCase.Name);
			Assert.Equal(GALVENO.StructModel.Loading.LoadCaseType.Permanent, loadCase.LoadType);
			Assert.Equal(GALVENO.StructModel.Loading.LoadCaseSubType.SelfWeight, loadCase.Type);
			Assert.Empty(messages.Messages);
		}

		[Fact]
		public void MemberOnAMissingElementIsLeftOutAndReported()
		{
			var om = Frame();
			om.Member1D[1].Elements1D[0].Id = 99;
			new StructuralModelCreator().Create(Open(), om, out var messages);

			Assert.Equal(new[] { 40 }, model.ContainerStorage.GetContainer<IMember1D>().GetElements().Keys);
			var message = messages.Messages.Single();
			Assert.Equal(41, message.ObjectId);
			Assert.Equal("Elements1D", message.PropertyName);
		}

		[Fact]
		public void SectionTheModelHasNoShapeForIsReportedAndItsElementLeftOut()
		{
			var om = Frame();
			// a rolled I with sloped flanges: the model's rolled I has parallel flanges
			((Om.CrossSection.CrossSectionParameter)om.CrossSection[0]).Parameters.OfType<Om.ParameterDouble>().Single(p => p.Name == "Slope").Value = 0.14;
			new StructuralModelCreator().Create(Open(), om, out var messages);

			Assert.Equal(new[] { 81 }, model.ContainerStorage.GetContainer<ICrossSection>().GetElements().Keys);
			Assert.Equal(new[] { 31 }, model.ContainerStorage.GetContainer<IElement1D>().GetElements().Keys);
			Assert.Equal(new[] { 80, 30, 40 }, messages.Messages.Select(m => m.ObjectId));
			Assert.Equal(Om.Message.MessageNumber.CSS_NOT_RECOGNIZED, messages.Messages[0].Number);
		}

		[Fact]
		public void SteelTheLibraryLacksIsReportedAndTakenFromItsValues()
		{
			var om = Frame();
			om.MatSteel[0].LoadFromLibrary = true;
			new StructuralModelCreator().Create(Open(), om, out var messages);

			var steel = (IMatSteelECEN)model.ContainerStorage.GetContainer<IMaterial>().GetValue(70);
			Assert.Equal(215e6, steel.fy40);
			Assert.Equal(70, messages.Messages.Single().ObjectId);
		}

		[Fact]
		public void TurnedSectionIsItsOutlineTurned()
		{
			var om = Frame();
			var ipe = (Om.CrossSection.CrossSectionParameter)om.CrossSection[0];
			Om.CrossSection.CrossSectionFactory.FillRectangle(ipe, 0.2, 0.4);
			ipe.CrossSectionRotation = Math.PI / 2;
			new StructuralModelCreator().Create(Open(), om, out _);

			ICrossSection css = model.ContainerStorage.GetContainer<ICrossSection>().GetValue(80);
			Assert.Equal(CrossSectionType.General, css.CrossSectionType);
			// 0.4 wide and 0.2 high once turned
			Assert.Equal(0.4 * Math.Pow(0.2, 3) / 12, css.CssCharact.Ix, 12);
		}

		/// <summary>
		/// A substructure of both imported columns: only the concrete one gets member data (of a
		/// column).
		/// </summary>
		[Fact]
		public void SubStructureGivesMemberDataToTheConcreteMemberOnly()
		{
			new StructuralModelCreator().Create(Open(), Frame(), out _);
			var items = new[] { 40, 41 }.Select(id => new Om.BIMItemId { Id = id, Type = Om.BIMItemType.Member1D }).ToList();

			var members = new IDEAOpenFormatModelGenerator().SubStructureGenerator(items, model).Geometry.RealMembers;

			Assert.Equal(new[] { "M0", "M1" }, members.Select(m => m.DesignMember.Name));
			Assert.Null(members[0].MemberData);
			Assert.Equal(MemberType.Column, members[1].MemberData.MemberType);
		}

		[Fact]
		public void ImportOfAMissingFileFails()
		{
			Directory.CreateDirectory(dir);
			IServiceInputParam project = null;
			var result = new IDEAOpenFormatModelGenerator(new PerstStructModelFactory()).Import(dir, Path.Combine(dir, "missing.xml"), null, null, ref project);
			Assert.Equal(CI.Imports.ImportStatus.Fail, result.Status);
		}

		/// <summary>
		/// The converter as the links call it: the model into a new project of a working directory,
		/// then its results into the project's linear analysis model (internal forces at two sections
		/// of element 31, one at 1.5 m of its 3 m, for load case 60).
		/// </summary>
		[Fact]
		public void GeneratorPutsTheModelAndItsResultsIntoAProject()
		{
			var om = Frame();
			var onMember = new Res.ResultOnMember(new Res.Member { Id = 31, MemberType = Res.MemberType.Element1D }, Res.ResultType.InternalForces);
			for (int i = 0; i < 2; i++)
			{
				var forces = new Res.ResultOfInternalForces { Loading = new Res.ResultOfLoading { Id = 60 }, N = -10 * (i + 1), Qz = 2, My = 4.5 * i };
				onMember.Results.Add(new Res.ResultOnSection { AbsoluteRelative = Res.AbsoluteRelative.Absolute, Position = 1.5 * i, Results = { forces } });
			}
			var results = new Res.OpenModelResult { ResultOnMembers = { new Res.ResultOnMembers { Members = { onMember } } } };

			var generator = new IDEAOpenFormatModelGenerator(new PerstStructModelFactory());
			IServiceInputParam project = null;
			generator.OpenIdeaProjectFromIdeaOpenModel(om, "P", ref project, dir, null, GALVENO.CountryCode.EU);
			model = (StructModelFED)project.StructuralModel;
			Assert.True(generator.AddResultsIntoIdeaProjectFromIdeaOpenModelResult(results, project));
			model.Dispose();

			var storage = Open().ContainerStorage;
			Assert.Equal(new[] { 40, 41 }, storage.GetContainer<IMember1D>().GetElements().Keys.OrderBy(k => k));
			Assert.Equal(3, storage.GetContainer<IPoint3D>().Count());
			Assert.Equal("LC1", storage.GetContainer<ILoadCase>().GetValue(60).Name);
			var descriptor = model.AnalysisModelManagerData.GetDescriptors(AnalysisType.Linear).Single();
			Assert.True(descriptor.AnalysisDone);
			string file = Path.Combine(dir, DefaultFileNames.AnalysisModelDirectory, descriptor.RelativePath, "SolverFile");
			// Index: 1 element, 1 load case; element 31 with 2 sections from offset 0.
			Assert.Equal(new long[] { 1, 1, 31, 2, 0 }, Longs(file + ".s04"));
			Assert.Equal(new long[] { 1, 60 }, Longs(file + ".s99"));
			var bytes = File.ReadAllBytes(file + ".r04");
			var values = Enumerable.Range(0, bytes.Length / 4).Select(i => BitConverter.ToSingle(bytes, 4 * i));
			Assert.Equal(new float[] { 0, -10, 0, 2, 0, 0, 0, 0.5f, -20, 0, 2, 0, 4.5f, 0 }, values);
		}

		private static long[] Longs(string path)
		{
			var bytes = File.ReadAllBytes(path);
			return Enumerable.Range(0, bytes.Length / 8).Select(i => BitConverter.ToInt64(bytes, 8 * i)).ToArray();
		}
	}
}
