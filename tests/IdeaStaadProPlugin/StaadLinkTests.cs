using System;
using System.IO;
using System.Linq;
using IdeaStaadProPlugin;
using OpenSTAADUI;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Material;
using Xunit;

namespace Tests.IdeaStaadProPlugin
{
	public class StaadLinkTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "staadlink-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(dir))
			{
				Directory.Delete(dir, true);
			}
		}

		/// <summary>
		/// The link reads the stand-in STAAD model (Y up, metres) as the connection app asks for the
		/// selected node: its connection point with the column and the beam meeting there, in the
		/// open model's axes (Z up), the table section by name and the prismatic one by its
		/// dimensions, the beam's beta angle and concrete, the load cases and the combination; then
		/// STAAD selects the connection's node and members.
		/// </summary>
		[Fact]
		public void LinkReadsSelectedConnectionOfStaadModel()
		{
			var staad = new StaadModel { FileName = Path.Combine(dir, "Frame.std") };
			staad.Nodes.Add(new StaadNode { No = 1 });
			staad.Nodes.Add(new StaadNode { No = 2, Y = 3 });
			staad.Nodes.Add(new StaadNode { No = 3, X = 5, Y = 3 });
			staad.Members.Add(new StaadMember { No = 1, Start = 1, End = 2, Property = 1, Beta = -3001 });
			staad.Members.Add(new StaadMember { No = 2, Start = 2, End = 3, Property = 2, Material = "CONCRETE", Beta = 90 });
			staad.Properties.Add(new StaadProperty { No = 1, Name = "HE200B" });
			staad.Properties.Add(new StaadProperty { No = 2, Name = "R300x500", Type = 1, Width = 0.3, Depth = 0.5 });
			staad.LoadCases.Add(new StaadLoadCase { No = 1, Title = "Dead", Type = 0 });
			staad.LoadCases.Add(new StaadLoadCase { No = 2, Title = "Live", Type = 1 });
			var uls = new StaadCombination { No = 101, Title = "ULS" };
			uls.Factors.Add(1, 1.35);
			uls.Factors.Add(2, 1.5);
			staad.Combinations.Add(uls);
			staad.SelectedNodes.Add(2);

			var link = PrideZaClient.CreateBimLink(new OpenSTAAD(staad), new GrpcBimHostingFactory(), PrideZaClient.GetProjectFolder(new OpenSTAAD(staad)), new GrpcProgressMessaging(null));
			OpenModel iom = link.Application.ImportActive(CountryCode.ECEN, RequestedItemsType.Connections).Single().Model;

			var point = Assert.Single(iom.ConnectionPoint);
			Assert.Equal(2, point.ConnectedMembers.Count);
			var node3 = iom.Point3D.Single(p => p.Name == "3");
			Assert.Equal((5.0, 0.0, 3.0), (node3.X, node3.Y, node3.Z));
			Assert.Equal(CrossSectionType.UniqueName, ((CrossSectionParameter)iom.CrossSection.Single(c => c.Name == "HE200B")).CrossSectionType);
			Assert.Equal(CrossSectionType.Rectangle, ((CrossSectionParameter)iom.CrossSection.Single(c => c.Name == "R300x500")).CrossSectionType);
			var beam = iom.Element1D.Single(e => e.Id == iom.Member1D.Single(m => m.Name == "2").Elements1D.Single().Id);
			Assert.Equal(Math.PI / 2, beam.RotationRx, 9);
			Assert.True(Assert.Single(iom.MatConcrete).LoadFromLibrary);
			Assert.Equal(new[] { "Dead", "Live" }, iom.LoadCase.Select(c => c.Name).OrderBy(n => n));
			Assert.Equal(new[] { 1.35, 1.5 }, Assert.Single(iom.CombiInput).Items.Select(i => i.Coeff));
			Assert.Equal(new[] { 2 }, staad.SelectedNodes);
			Assert.Equal(new[] { 1, 2 }, staad.SelectedBeams.OrderBy(b => b));
			Assert.True(File.Exists(Path.Combine(dir, "PrideZa-Frame", "BimApiLinkProject.json")));
		}
	}
}
