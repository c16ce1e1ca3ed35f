using System.IO;
using System.Linq;
using System.Threading;
using PrideZa.Plugin;
using RobotConnectionLink;
using RobotOM;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using Xunit;

namespace Tests.RobotConnectionLink
{
	[Collection("processes")]
	public class RobotLinkTests
	{
		/// <summary>
		/// The add-in's first command (and the WPF app's start) runs GetClient: the BIM link's
		/// hosting starts the connection app (the stand-in IdeaCheckbot.exe beside the library) in
		/// the link folder beside the model and serves it the program's link application over
		/// gRPC; the app asks its name and the model of the selection, which the link also writes
		/// into that folder. GetClient hands back no client (its static field is never set).
		/// </summary>
		[Fact]
		public void GetClientServesTheModelToTheConnectionApp()
		{
			using (var robot = new RobotModel())
			{
				Assert.Null(RobotPrideZaClient.GetClient(robot.Application));

				string record = Path.Combine(robot.LinkFolder, "IdeaCheckbot.started.txt");
				for (int i = 0; i < 600 && !(File.Exists(record) && File.ReadAllLines(record).Any(l => l.StartsWith("bim messages:"))); i++)
				{
					Thread.Sleep(100);
				}
				string[] lines = File.ReadAllLines(record);
				Assert.Contains("bim application: Autodesk Robot Structural Analysis", lines);
				string model = File.ReadAllText(lines.Single(l => l.StartsWith("bim model: ")).Substring("bim model: ".Length));
				Assert.Contains("<Name>DL</Name>", model);
				Assert.True(File.Exists(Path.Combine(robot.LinkFolder, "frame.xml")));
				Thread.Sleep(500);
			}
		}

		/// <summary>
		/// The link application of the analysis program (made by its plug-in factory) exports the
		/// selected node as a connection: its point, the two bars meeting there as members with
		/// their nodes, cross-sections and steel, the load cases in their groups and the beam's end
		/// forces; the model is written beside the program's model with the conversion table, which
		/// the highlight reads back to select the bars and the node in the program.
		/// </summary>
		[Fact]
		public void TheSelectedNodeIsExportedAsAConnectionAndHighlightedBack()
		{
			using (var robot = new RobotModel())
			{
				Directory.CreateDirectory(robot.LinkFolder);
				robot.Structure.Selections.Get(IRobotObjectType.I_OT_NODE).AddOne(2);
				IApplicationBIM link = new RobotPrideZaClient.PluginFactory(robot.Application).Create();

				ModelBIM bim = link.ImportActive(CountryCode.ECEN, RequestedItemsType.Connection).Single();

				OpenModel model = bim.Model;
				Assert.Equal("frame.rtd", bim.Project);
				ConnectionPoint point = Assert.Single(model.ConnectionPoint);
				Assert.Equal(2, model.Point3D.Single(p => p.Id == point.Node.Id).Id);
				Assert.Equal(new[] { "B1", "B2" }, model.Member1D.Select(m => m.Name).OrderBy(n => n));
				Assert.Equal(Member1DType.Column, model.Member1D.Single(m => m.Name == "B1").Member1DType);
				Assert.Equal(model.Member1D.Select(m => m.Id).OrderBy(i => i), point.ConnectedMembers.Select(m => m.MemberId.Id).OrderBy(i => i));
				Assert.Equal(new[] { 1, 2, 3 }, model.Point3D.Select(p => p.Id).OrderBy(i => i));
				Assert.Equal(new[] { "HEB 200", "IPE 300" }, model.CrossSection.Select(c => c.Name).OrderBy(n => n));
				Assert.All(model.CrossSection.Cast<CrossSectionParameter>(), c => Assert.Equal(CrossSectionType.RolledI, c.CrossSectionType));
				Assert.Equal(235e6, Assert.Single(model.MatSteel).fy);
				Assert.Equal(new[] { "DL", "LL" }, model.LoadCase.Select(c => c.Name));
				Assert.Equal(2, model.LoadGroup.Count);

				ResultOnMember beam = bim.Results.ResultOnMembers.Single().Members.Single(m => m.Member.Id == 2);
				var end = (ResultOfInternalForces)((ResultOnSection)beam.Results[1]).Results.First(r => ((ResultOfInternalForces)r).Loading.Id == 1);
				Assert.Equal(-25e3, end.My, 6);
				Assert.Equal(BIMItemType.Connection, Assert.Single(bim.Items).Type);

				Assert.True(File.Exists(Path.Combine(robot.LinkFolder, "frame2.xml")));
				Assert.True(File.Exists(Path.Combine(robot.LinkFolder, "frame2.xmlR")));

				robot.Structure.Selections.Get(IRobotObjectType.I_OT_NODE).Clear();
				link.ActivateInBIM(model.Member1D.Select(m => new BIMItemId { Type = BIMItemType.Member, Id = m.Id }).Concat(bim.Items).ToList());
				RobotSelection bars = robot.Structure.Selections.Get(IRobotObjectType.I_OT_OBJECT);
				Assert.Equal(new[] { 1, 2 }, Enumerable.Range(1, bars.Count).Select(bars.Get).OrderBy(n => n));
				Assert.True(robot.Structure.Selections.Get(IRobotObjectType.I_OT_NODE).Contains(2));
				Assert.Equal(1, robot.Application.Project.ViewMngr.RefreshCount);
			}
		}
	

		/// <summary>
		/// A group asked as a structural member is selected in the program and exported alone:
		/// the bar as a member, named in the model's items.
		/// </summary>
		[Fact]
		public void AGroupIsImportedAsTheKindItAsks()
		{
			using (var robot = new RobotModel())
			{
				Directory.CreateDirectory(robot.LinkFolder);
				IApplicationBIM link = new Robot_PrideZa(robot.Application);
				var group = new BIMItemsGroup { RequestedType = RequestedItemsType.StructuralMember, Items = { new BIMItemId { Type = BIMItemType.Member, Id = 2 } } };

				ModelBIM bim = link.ImportSelection(CountryCode.ECEN, new[] { group }.ToList()).Single();

				Assert.Equal(RequestedItemsType.StructuralMember, bim.RequestedItems);
				Member1D member = Assert.Single(bim.Model.Member1D);
				Assert.Equal("B2", member.Name);
				Assert.Empty(bim.Model.ConnectionPoint);
				Assert.Equal(member.Id, Assert.Single(bim.Items).Id);
			}
		}
	

		/// <summary>
		/// A bar divided into two calculated elements keeps its inner node (two elements); with one
		/// element left out of the calculation it is one element between its end nodes. A section
		/// of a shape the converter does not know still gives the member a section, marked "not
		/// recognized", with the steel and a message.
		/// </summary>
		[Fact]
		public void InnerNodesFollowTheCalculatedElementsAndUnknownSectionsAreMarked()
		{
			using (var robot = new RobotModel())
			{
				Directory.CreateDirectory(robot.LinkFolder);
				robot.Structure.Nodes.Create(5, 2.5, 0, 3);
				robot.Structure.Bars.Divide(2, new[] { 5 }, new[] { 21, 22 });
				robot.Structure.Labels.Create(IRobotLabelType.I_LT_BAR_SECTION, "Z 1", new RobotBarSectionData { Name = "Z 1", ShapeType = IRobotBarSectionShapeType.I_BSST_UNKNOWN });
				((RobotBar)robot.Structure.Bars.Get(3)).SetLabel(IRobotLabelType.I_LT_BAR_SECTION, "Z 1");
				robot.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
				robot.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(3);
				IApplicationBIM link = new RobotPrideZaClient.PluginFactory(robot.Application).Create();

				ModelBIM bim = link.ImportActive(CountryCode.ECEN, RequestedItemsType.StructuralMember).Single();
				Assert.Equal(new[] { 21, 22 }, bim.Model.Member1D.Single(m => m.Name == "B2").Elements1D.Select(e => e.Id));
				Assert.Contains(bim.Model.Point3D, p => p.Id == 5);
				var unknown = (CrossSectionParameter)bim.Model.CrossSection.Single(c => c.Name == "Z 1 not recognized");
				Assert.Equal(CrossSectionType.CS_H_T, unknown.CrossSectionType);
				Assert.Equal(bim.Model.MatSteel.Single().Id, unknown.Material.Id);
				Assert.Contains(bim.Messages.Messages, m => m.Number == SyneLin.OpenModel.Message.MessageNumber.E040_crosssection_not_read_from_general_section);

				((RobotBarElement)((RobotBar)robot.Structure.Bars.Get(2)).Elements.Get(2)).IsCalc = false;
				bim = link.ImportActive(CountryCode.ECEN, RequestedItemsType.StructuralMember).Single();
				Assert.Equal(new[] { 21 }, bim.Model.Member1D.Single(m => m.Name == "B2").Elements1D.Select(e => e.Id));
				Assert.DoesNotContain(bim.Model.Point3D, p => p.Id == 5);
			}
		}
	}
}
