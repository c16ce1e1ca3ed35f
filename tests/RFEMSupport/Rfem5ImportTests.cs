using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AnalysisModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using RFEM5Support;
using Rfem5StandIn;
using SyneLin.IdeaProject;
using Xunit;
using H = Zennefen.RFEM5;

namespace Tests.RFEMSupport
{
	// The host's running object is one per process; the model asks the product library.
	[Collection("Material library")]
	public class Rfem5ImportTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "rfem5-" + Guid.NewGuid().ToString("N"));
		private readonly Rfem5Model host = new Rfem5Model { Name = "Hall.rf5" };
		private readonly Rfem5Application application = new Rfem5Application();
		private StructModelFED model;

		/// <summary>
		/// Two members in the host (a beam IPE 300 from node 1 to 2, a column HE 200 B from node 2
		/// up to 3, the host's Z pointing down), steel S 235, a permanent and an imposed load case
		/// and a combination of them; plus a
		/// member of a tube on its own, which the converter can't make.
		/// </summary>
		public Rfem5ImportTests()
		{
			host.AddNode(1, 0, 0, 0);
			host.AddNode(2, 6, 0, 0);
			host.AddNode(3, 6, 0, -4);
			host.AddNode(4, 10, 0, 0);
			host.AddSteel(1, "S 235", 210e9, 81e9, 235e6, 360e6, 215e6, 360e6);
			host.AddSection(1, "IPE 300", 1, 0.3, 0.15, 0.0071, 0.0107, 0.015);
			host.AddSection(2, "HE 200 B", 1, 0.2, 0.2, 0.009, 0.015, 0.018);
			host.AddSection(3, "RO 114.3x5", 1, 0, 0, 0, 0, 0);
			host.AddMember(1, 1, 1, 2);
			host.AddMember(2, 2, 2, 3);
			host.AddMember(3, 3, 2, 4);
			host.AddLoadCase(1, "LC1", H.ActionCategoryType.Permanent);
			host.AddLoadCase(2, "LC2", H.ActionCategoryType.Imposed);
			host.AddLoadCombination(1, "CO1", "1.35*LC1 + LC2 + 1.5*LC9");
			application.Models.Add(host);
			application.Active = host;
			application.Start();
		}

		public void Dispose()
		{
			application.Dispose();
			model?.Dispose();
			if (Directory.Exists(dir))
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void SelectedMembersOfTheHostBecomeTheStructuralAndAnalysisModel()
		{
			var link = new Rfem5Link();
			Assert.Equal(0, link.Initialize(new List<string> { "Hall" }));
			link.SetSelectData(new List<int> { 1, 2 }, new List<int> { 2 });
			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
			IntPtr owner = IntPtr.Zero;
			// The analysis model's descriptor, as the importers add it.
			model.AnalysisModelManagerData.AddDescriptor(new AnalysisModelDescriptor { RelativePath = GALVENO.Common.DefaultFileNames.K2SolverRelativeResultLocation });
			using (IAnalysisModel analysis = AnalysisModelK2.GetInstance(Path.Combine(dir, "K2")))
			{
				link.MyStructuralModelFromRfem5.UpdateStructuralModel(model, analysis, TypeOfSelectedObject.Selection, null, null, true, false, ref owner);

				var members = model.ContainerStorage.GetContainer<IMember1D>();
				Assert.Equal(new[] { 1, 2 }, members.GetElements().Keys.OrderBy(k => k));
				IElement1D beam = members.GetValue(1).Elements1D.Single(), column = members.GetValue(2).Elements1D.Single();
				// The column goes up: the host's Z points down.
				Assert.Equal(4, column.LineSegment.EndPoint.Z, 9);
				Assert.Same(beam.LineSegment.EndPoint, column.LineSegment.StartPoint);
				ICrossSection ipe = beam.CrossSectionBegin;
				Assert.Equal("IPE 300", ipe.Name);
				Assert.Equal(CrossSectionType.RolledI, ipe.CrossSectionType);
				Assert.Equal(53.812e-4, ipe.CssCharact.A, 0.01e-4);
				var steel = (IMatSteelECEN)ipe.Components.Items.Single().Material;
				Assert.Equal(235e6, steel.fy);
				Assert.Equal(215e6, steel.fy40);
				Assert.Same(steel, column.CrossSectionBegin.Components.Items.Single().Material);
				var loadCase = model.ContainerStorage.GetContainer<ILoadCase>().GetValue(1);
				Assert.Equal(("LC1", LoadCaseType.Permanent), (loadCase.Name, loadCase.LoadType));
				// The combination's terms of the model's load cases (LC9 is none), a factor 1 where none is written.
				ICombiInput combi = model.ContainerStorage.GetContainer<ICombiInput>().GetValue(1);
				Assert.Equal("CO1", combi.Name);
				Assert.Equal(new[] { (1, 1.35), (2, 1.0) }, combi.Items.Select(i => (i.LoadCase.Id, i.Coeff)));

				// The analysis model: a node per point, a frame element per member's element.
				Assert.Equal(3, analysis.Nodes.Count);
				Assert.Equal(2, analysis.FemElements1D.Count);
				Assert.Equal(6, analysis.MapStructuralElem1D[beam.Id].Single().Length, 9);
				Assert.Equal(new[] { 6.0, 4.0 }, link.MyStructuralModelFromRfem5.MemberLengths.OrderBy(l => l.Key).Select(l => l.Value));
			}
			link.DestroyObject();
		}

		[Fact]
		public void LinkChecksTheProjectAndExpandsTheSelection()
		{
			var link = new Rfem5Link();
			Assert.Equal(1, link.Initialize(new List<string> { "Other" }));
			Assert.Null(link.MyStructuralModelFromRfem5);
			Assert.Equal(0, link.Initialize(new List<string> { "Hall.rf5" }));

			link.SetSelectData(new List<int> { 1 }, new List<int> { 1 });
			IList<int> members = null, nodes = null;
			link.GetSelectedNodes_Members(ref members, ref nodes);
			Assert.Equal(new[] { 1 }, members);
			Assert.Equal(new[] { 1 }, nodes);
			// The beam's nodes, and the members at them: the column and the tube at node 2.
			link.GetSelectionItemsByMember1D(members, ref members, ref nodes);
			Assert.Equal(new[] { 1, 2, 3 }, members.OrderBy(m => m));
			Assert.Equal(new[] { 1, 2 }, nodes.OrderBy(n => n));

			// The tube's section is no rolled I: its member is left out and named.
			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
			IntPtr owner = IntPtr.Zero;
			link.MyStructuralModelFromRfem5.UpdateStructuralModel(model, null, TypeOfSelectedObject.MEMBERS, members, null, true, false, ref owner);
			Assert.Equal(new[] { 1, 2 }, model.ContainerStorage.GetContainer<IMember1D>().GetElements().Keys.OrderBy(k => k));
			Assert.Contains("RO 114.3x5", link.MyStructuralModelFromRfem5.LeftOut.Single());
			link.DestroyObject();

			application.Dispose();
			Assert.Equal(2, new Rfem5Link().Initialize(new List<string> { "Hall" }));
		}
	}
}
