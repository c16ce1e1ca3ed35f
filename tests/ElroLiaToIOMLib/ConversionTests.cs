using System;
using System.Collections.Generic;
using System.Linq;
using ElroLia;
using ElroLiaToIOMLib;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Message;
using Xunit;

namespace Tests.ElroLiaToIOMLib
{
	public unsafe class ConversionTests
	{
		// A frame of two members on three nodes, one steel, one rectangular cross-section, one load
		// case in one group.
		private static ElroLiaModel Frame()
		{
			var model = new ElroLiaModel();
			model.Nodes.Add(new ElroLiaNode { X = 0, Y = 0, Z = 0 });
			model.Nodes.Add(new ElroLiaNode { X = 0, Y = 0, Z = 3 });
			model.Nodes.Add(new ElroLiaNode { X = 5, Y = 0, Z = 3 });
			model.Materials.Add(new ElroLiaMaterial { Number = 7, Name = "S235", Type = EMaterialType.EMT_Steel, E = 210000, G = 81000, Nu = 0.3, Rho = 7850, Fy = 235, Fu = 360, Fy40 = 215, Fu40 = 360 });
			model.CrossSections.Add(new ElroLiaCrossSection { Name = "R 200x300", Shape = ECrossSectionShape.ECSS_Rectangular, B = 0.2, H = 0.3 });
			model.Lines.Add(new ElroLiaLine { StartNode = 1, EndNode = 2, Material = 1, CrossSection = 1 });
			model.Lines.Add(new ElroLiaLine { StartNode = 2, EndNode = 3, Material = 1, CrossSection = 1 });
			var column = new ElroLiaMember { Uid = 10, Name = "Column", InclinedFrame = true };
			column.Lines.Add(1);
			model.Members.Add(column);
			var beam = new ElroLiaMember { Uid = 11, Name = "Beam" };
			beam.Lines.Add(2);
			model.Members.Add(beam);
			model.LoadGroups.Add(new ElroLiaLoadGroup { Name = "G", Type = ELoadGroupType.GT_PERMANENT, GammaQ = 1.35, GammaGInf = 1.0 });
			model.LoadCases.Add(new ElroLiaLoadCase { Name = "Self weight", Type = ELoadCaseType.LCT_PERMANENT, LoadGroup = 1 });
			return model;
		}

		[Fact]
		public void FrameConvertsToOpenModel()
		{
			using (ElroLiaModel frame = Frame())
			{
				IElroLiaModel* model = frame.Open();
				var bim = new ModelBIM { Model = new OpenModel(), Messages = new OpenMessages() };
				var table = new ConversionTable();
				var connectionPoints = new List<ConnectionPointData>();

				using (var memberFactory = new MemberAxisFactory(model, table, CountryCode.ECEN, RequestedItemsType.WholeModel))
				{
					IElroLiaMembers* members = model->GetMembers();
					for (int i = 1; i <= members->GetCount(); i++)
					{
						memberFactory.Create(members->GetItem(i), bim, connectionPoints);
					}
				}

				IElroLiaLoadCases* loadCases = model->GetLoadCases();
				LoadGroupAxisFactory groupFactory = LoadGroupAxisFactory.CreateFactory(CountryCode.ECEN);
				var groups = new List<LoadGroup> { groupFactory.CreateUngrouped() };
				for (int g = 1; g <= loadCases->GetLoadGroupCount(); g++)
				{
					groups.Add(groupFactory.Create(loadCases->GetLoadGroup(g), g + 1));
				}
				using (var loadCaseFactory = new LoadCaseAxisFactory(loadCases, table, bim.Messages, groups))
				{
					bim.Model.AddObject(loadCaseFactory.Create(1));
				}

				OpenModel open = bim.Model;
				Assert.Equal(new[] { 1, 2, 3 }, open.Point3D.Select(p => p.Id));
				Assert.Equal(5.0, open.Point3D[2].X);
				Assert.Equal(new[] { "Column", "Beam" }, open.Member1D.Select(m => m.Name));
				Assert.Equal(SyneLin.OpenModel.Model.Member1DType.Column, open.Member1D[0].Member1DType);
				Assert.Equal(2, open.Element1D.Count);
				Assert.Equal(2, open.Member1D[1].Elements1D[0].Id);
				LineSegment3D beamLine = open.LineSegment3D.Single(l => l.Id == 2);
				Assert.Equal(2, beamLine.StartPoint.Id);
				Assert.Equal(3, beamLine.EndPoint.Id);

				MatSteelEc2 steel = Assert.IsType<MatSteelEc2>(Assert.Single(open.MatSteel));
				Assert.Equal("S235", steel.Name);
				Assert.Equal(235000.0, steel.fy);
				Assert.Equal(1, steel.Id);

				CrossSectionParameter css = Assert.IsType<CrossSectionParameter>(Assert.Single(open.CrossSection));
				Assert.Equal(CrossSectionType.Rectangle, css.CrossSectionType);
				Assert.Equal(steel.Id, css.Material.Id);
				Assert.Equal(css.Id, open.Element1D[1].CrossSectionBegin.Id);

				LoadCase loadCase = Assert.Single(open.LoadCase);
				Assert.Equal("Self weight", loadCase.Name);
				Assert.Equal(LoadCaseType.Permanent, loadCase.LoadType);
				Assert.Equal(2, loadCase.LoadGroup.Id);
				Assert.Equal(LoadGroupType.Permanent, groups[1].GroupType);

				// node 2 joins the two members
				Assert.Equal(new[] { 10, 11 }, connectionPoints.Single(c => c.IdPoint == 2).ConnectedMembers.OrderBy(m => m));
			}
		}

		[Fact]
		public void RotatedISectionIsConvertedWithItsRotation()
		{
			using (ElroLiaModel frame = Frame())
			{
				ElroLiaCrossSection section = frame.CrossSections[0];
				section.Name = "IPE 300";
				section.Shape = ECrossSectionShape.ECSS_I;
				section.Process = ECrossSectionProcess.ECSRolled;
				section.B = 0.15;
				section.FlangeThickness = 0.0107;
				section.WebThickness = 0.0071;
				section.R = 0.015;
				section.Alpha = 0.5;
				IElroLiaModel* model = frame.Open();
				var bim = new ModelBIM { Model = new OpenModel(), Messages = new OpenMessages() };

				using (var memberFactory = new MemberAxisFactory(model, new ConversionTable(), CountryCode.ECEN, RequestedItemsType.WholeModel))
				{
					IElroLiaMembers* members = model->GetMembers();
					for (int i = 1; i <= members->GetCount(); i++)
					{
						memberFactory.Create(members->GetItem(i), bim, new List<ConnectionPointData>());
					}
				}

				CrossSectionParameter css = Assert.IsType<CrossSectionParameter>(Assert.Single(bim.Model.CrossSection));
				Assert.Equal(CrossSectionType.RolledI, css.CrossSectionType);
				Assert.Equal(0.5, css.CrossSectionRotation);
				Assert.Equal(css.Id, bim.Model.Element1D[0].CrossSectionBegin.Id);
			}
		}

		[Fact]
		public void UnnamedCombinationGetsNameFromItsType()
		{
			using (ElroLiaModel frame = Frame())
			{
				var quasi = new ElroLiaCombination { Type = ECombinationType.CT_SLS_QUASIPERMANENT };
				quasi.Factors.Add(1, 1.0);
				frame.Combinations.Add(quasi);
				IElroLiaModel* model = frame.Open();
				var loadCases = new List<LoadCase> { new LoadCase { Id = 5, Name = "Self weight" } };

				using (CombinationAxisFactory factory = CombinationAxisFactory.CreateFactory(CountryCode.ECEN, 1, 0, model->GetLoadCombinations(), loadCases))
				{
					var combination = Assert.IsType<CombiInputEC>(factory.Create(1));
					Assert.Equal("CO1 /SLS quasi", combination.Name);
					Assert.Equal(TypeOfCombiEC.SLS_Quasi, combination.TypeCombiEC);
					Assert.Equal(5, Assert.Single(combination.Items).LoadCase.Id);
				}
				Assert.Throws<ArgumentException>(() => CombinationAxisFactory.CreateFactory(CountryCode.SIA, 1, 0, model->GetLoadCombinations(), loadCases));
			}
		}

		[Fact]
		public void WindGroupWithoutFactorsGetsEurocodeDefaults()
		{
			using (ElroLiaModel frame = Frame())
			{
				frame.LoadGroups.Add(new ElroLiaLoadGroup { Name = "W", Type = ELoadGroupType.GT_WIND, Psi1 = 0.5 });
				IElroLiaLoadCases* loadCases = frame.Open()->GetLoadCases();

				var wind = Assert.IsType<LoadGroupEC>(LoadGroupAxisFactory.CreateFactory(CountryCode.ECEN).Create(loadCases->GetLoadGroup(2), 3));
				Assert.Equal(1.5, wind.GammaQ);
				Assert.Equal(0.6, wind.Psi0, 12);
				Assert.Equal(0.2, wind.Psi1, 12);
				Assert.Equal(LoadGroupType.Variable, wind.GroupType);

				// the Swiss code keeps the factors as read
				var windSia = Assert.IsType<LoadGroupSIA>(LoadGroupAxisFactory.CreateFactory(CountryCode.SIA).Create(loadCases->GetLoadGroup(2), 3));
				Assert.Equal(0.0, windSia.GammaQ);
				Assert.Equal(0.5, windSia.Psi1);
			}
		}
	}
}
