using System;
using System.Collections.Generic;
using System.Linq;
using ElroLia;
using IdeaAxisVMx7Plugin.Identifiers;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using Xunit;

namespace Tests.IdeaAxisVMx7PluginImporters
{
	// A portal corner in the host's model (stubs/ElroLia): a beam (IPE 200) and a column (HE 200 A,
	// known by name only) of S 235 meeting at node 2; a permanent case in group Dead, a snow case
	// without group, one ULS combination.
	public sealed unsafe class ImportersTests : IDisposable
	{
		private readonly ElroLiaModel host = new ElroLiaModel();
		private readonly IElroLiaModel model;

		public ImportersTests()
		{
			host.Nodes.Add(new ElroLiaNode { Name = "1", X = 0, Y = 0, Z = 3 });
			host.Nodes.Add(new ElroLiaNode { Name = "2", X = 6, Y = 0, Z = 3 });
			host.Nodes.Add(new ElroLiaNode { Name = "3", X = 6, Y = 0, Z = 0 });
			host.Lines.Add(new ElroLiaLine { StartNode = 1, EndNode = 2 });
			host.Lines.Add(new ElroLiaLine { StartNode = 3, EndNode = 2 });
			host.Materials.Add(new ElroLiaMaterial { Uid = 11, Name = "S 235", Type = EMaterialType.mtSteel, E = 210000, Nu = 0.3, Rho = 7850, Alpha = 1.2e-5, Fy = 235, Fu = 360, Fy40 = 215, Fu40 = 360 });
			host.CrossSections.Add(new ElroLiaCrossSection { Uid = 21, Name = "IPE 200", ShapeEx = ECrossSectionShapeEx.cs_IT_Tri, H = 0.2, B = 0.1, WebThickness = 0.0056, FlangeThickness = 0.0085, R = 0.012 });
			host.CrossSections.Add(new ElroLiaCrossSection { Uid = 22, Name = "HE 200 A", ShapeEx = ECrossSectionShapeEx.cs_Other });
			var beam = new ElroLiaMember { Uid = 101, Name = "B1", Type = ELineType.LT_Beam, Material = 1, CrossSection = 1 };
			beam.Lines.Add(1);
			var column = new ElroLiaMember { Uid = 102, Name = "C1", Type = ELineType.LT_Beam, Material = 1, CrossSection = 2, IsColumn = true };
			column.Lines.Add(2);
			host.Members.Add(beam);
			host.Members.Add(column);
			host.LoadGroups.Add(new ElroLiaLoadGroup { Name = "Dead", Type = ELoadGroupType.LOADGROUP_DEAD, GammaQ = 1.35, GammaGInf = 1.0 });
			host.LoadCases.Add(new ElroLiaLoadCase { Uid = 201, Name = "Self weight", Type = ELoadCaseType.G, LoadGroup = 1 });
			host.LoadCases.Add(new ElroLiaLoadCase { Uid = 202, Name = "Snow", Type = ELoadCaseType.S0 });
			var uls = new ElroLiaCombination { Uid = 301, Name = "ULS 1", Type = ECombinationType.ULS };
			uls.Factors.Add(1, 1.35);
			uls.Factors.Add(2, 1.5);
			host.Combinations.Add(uls);
			model = *host.Open();
		}

		public void Dispose()
		{
			host.Dispose();
		}

		// The plug-in's entry class, which registers the importers, is in no part: they are
		// registered here as it would.
		private BimApiImporter Importer()
		{
			var configuration = new ImportersConfiguration();
			Register<IIdeaNode>(configuration, "NodeImporter");
			Register<IIdeaMember1D>(configuration, "MemberImporter");
			Register<IIdeaCrossSection>(configuration, "CrossSectionImporter");
			Register<IIdeaMaterial>(configuration, "MaterialImporter");
			Register<IIdeaLoadCase>(configuration, "LoadCaseImporter");
			Register<IIdeaLoadGroup>(configuration, "LoadGroupImporter");
			Register<IIdeaCombiInput>(configuration, "LoadCombinationImporter");
			return new BimApiImporter(configuration, null, null);
		}

		private void Register<T>(ImportersConfiguration configuration, string name) where T : IIdeaObject
		{
			Type type = typeof(CrossSectionIdentifier).Assembly.GetType("IdeaAxisVMx7Plugin.Importers." + name, true);
			configuration.RegisterImporter((IImporter<T>)Activator.CreateInstance(type, model));
		}

		private sealed class Selection : IFeaModel
		{
			public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers() => new Identifier<IIdeaMember1D>[] { 101, 102 };

			public OriginSettings GetOriginSettings() => new OriginSettings();

			public IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations() => new Identifier<IIdeaCombiInput>[] { 301 };

			public FeaUserSelection GetUserSelection() => new FeaUserSelection { Nodes = new Identifier<IIdeaNode>[] { 2 }, Members = GetAllMembers().ToList() };

			public void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
			{
			}
		}

		[Fact]
		public void HostModelIsImported()
		{
			BimApiImporter importer = Importer();
			OpenModel iom = new BimImporter(new Selection(), new Project(importer), importer, null, null).ImportConnections(CountryCode.ECEN).Model;

			Assert.Equal(new[] { "C1", "C2", "C3" }, iom.Point3D.Select(p => p.Name).OrderBy(n => n));
			Assert.Equal(new[] { "MB1", "MC1" }, iom.Member1D.Select(m => m.Name).OrderBy(n => n));

			MatSteelEc2 steel = Assert.IsType<MatSteelEc2>(Assert.Single(iom.MatSteel));
			Assert.Equal(235000, steel.fy);
			Assert.Equal(210000000, steel.E);
			Assert.Equal(210000000 / 2.6, steel.G, 3);

			var sections = iom.CrossSection.Cast<CrossSectionParameter>().ToDictionary(c => c.Name);
			Assert.Equal(CrossSectionType.RolledI, sections["IPE200"].CrossSectionType);
			Assert.Equal(0.2, sections["IPE200"].Parameters.OfType<ParameterDouble>().Single(p => p.Name == "H").Value);
			Assert.Equal(CrossSectionType.UniqueName, sections["HEA200"].CrossSectionType);

			// the column's local x runs up its axis, its y stays horizontal
			Element1D columnElement = iom.Element1D.Single(e => e.Name == "mem102-elem0");
			var lcs = (CoordSystemByVector)iom.LineSegment3D.Single(s => s.Id == columnElement.Segment.Id).LocalCoordinateSystem;
			Assert.Equal(1, lcs.VecX.Z, 9);
			Assert.Equal(0, lcs.VecY.Z, 9);

			CombiInputEC combination = Assert.IsType<CombiInputEC>(Assert.Single(iom.CombiInput));
			Assert.Equal(TypeOfCombiEC.ULSPermanent, combination.TypeCombiEC);
			Assert.Equal(new[] { 1.35, 1.5 }, combination.Items.Select(i => i.Coeff));
			var cases = iom.LoadCase.ToDictionary(c => c.Name);
			Assert.Equal(LoadCaseSubType.PERMANENT, cases["Self weight"].Type);
			Assert.Equal(VariableType.LEAD, cases["Snow"].Variable);
			Assert.Equal(new[] { "Dead", "Ungrouped" }, iom.LoadGroup.Select(g => g.Name).OrderBy(n => n));
		}

		[Fact]
		public void TrussAfterAnEccentricBeamHasNoEccentricity()
		{
			BimApiImporter importer = Importer();
			host.Members[0].EccentricityStart = new RPoint3d { x = 0, y = 0, z = 0.1 };
			host.Members[1].Type = ELineType.LT_Truss;
			using (new BimLinkScope(importer, CountryCode.ECEN))
			{
				Assert.Equal(0.1, importer.Get<IIdeaMember1D>(101).Elements[0].EccentricityBegin.Z);
				Assert.Equal(0, importer.Get<IIdeaMember1D>(102).Elements[0].EccentricityBegin.Z);
			}
		}

		[Fact]
		public void MissingItemsAndOtherMemberKinds()
		{
			BimApiImporter importer = Importer();
			host.Members[0].Type = ELineType.LT_CableLine;
			using (new BimLinkScope(importer, CountryCode.ECEN))
			{
				Assert.Null(importer.Get<IIdeaMember1D>(999));
				Assert.Null(importer.Get<IIdeaMember1D>(101));
				var error = Assert.Throws<InvalidOperationException>(() => importer.Get<IIdeaNode>(7));
				Assert.Contains("Cannot find node 7", error.Message);
				IIdeaLoadCase nonlinear = importer.Get<IIdeaLoadCase>(new LoadIdentifier(301, LoadCaseIdentifierType.NonlinearLoadCombination));
				Assert.Equal("ULS 1-nonlinear", nonlinear.Name);
				Assert.Equal("Ungrouped", nonlinear.LoadGroup.Name);
			}
		}
	}
}
