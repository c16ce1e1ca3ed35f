using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AnalysisModel;
using AnalysisModelCreator;
using GALVENO.Common;
using GALVENO.Results;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using RFEM5Support;
using Rfem5StandIn;
using SyneLin.IdeaProject;
using Xunit;
using H = Zennefen.RFEM5;

namespace Tests.RFEMSupport
{
	[Collection("Material library")]
	public class Rfem5ResultsTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "rfem5r-" + Guid.NewGuid().ToString("N"));
		private readonly Rfem5Model host = new Rfem5Model { Name = "Frame.rf5" };
		private readonly Rfem5Application application = new Rfem5Application();
		private StructModelFED model;

		public void Dispose()
		{
			application.Dispose();
			model?.Dispose();
			if (Directory.Exists(dir))
			{
				Directory.Delete(dir, true);
			}
		}

		/// <summary>
		/// A tapered beam (IPE 300 at node 1 to IPE 500 at node 2, 6 m) and a column IPE 300 (node
		/// 2 up 4 m to node 3) with the host's member forces of load case 1 at a few stations: the
		/// import with internal forces writes them into the analysis model's result files, and the
		/// model's results provider gives them back by member and position; the beam's section at
		/// mid-length is the section between its end sections.
		/// </summary>
		[Fact]
		public void MemberForcesOfTheHostComeBackByMemberAndPosition()
		{
			host.AddNode(1, 0, 0, 0);
			host.AddNode(2, 6, 0, 0);
			host.AddNode(3, 6, 0, -4);
			host.AddSteel(1, "S 235", 210e9, 81e9, 235e6, 360e6, 215e6, 360e6);
			host.AddSection(1, "IPE 300", 1, 0.3, 0.15, 0.0071, 0.0107, 0.015);
			host.AddSection(2, "IPE 500", 1, 0.5, 0.2, 0.0102, 0.016, 0.021);
			host.AddTaperedMember(1, 1, 2, 1, 2);
			host.AddMember(2, 1, 2, 3);
			host.AddLoadCase(1, "LC1", H.ActionCategoryType.Permanent);
			// location, N, Vy, Vz, Mt, My, Mz
			host.SetMemberForces(1, 1, new[] { 0.0, -10, 0, 30, 0, 0, 0 }, new[] { 3.0, -10, 0, 0, 0, 45, 0 }, new[] { 6.0, -10, 0, -30, 0, 0, 0 });
			host.SetMemberForces(1, 2, new[] { 0.0, -30, 0, 0, 0, 0, 0 }, new[] { 4.0, -30, 0, 0, 0, 0, 0 });
			application.Models.Add(host);
			application.Active = host;
			application.Start();

			var link = new Rfem5Link();
			Assert.Equal(0, link.Initialize(new List<string> { "Frame" }));
			link.SetSelectData(new List<int> { 1, 2 }, new List<int> { 2 });
			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
			// The project's analysis model, registered (done) as the project's import registers it.
			model.AnalysisModelManagerData.AddDescriptor(new AnalysisModelDescriptor { RelativePath = DefaultFileNames.K2SolverRelativeResultLocation, AnalysisDone = true });
			IntPtr owner = IntPtr.Zero;
			using (IAnalysisModel analysis = AnalysisModelK2.GetInstance(Path.Combine(dir, DefaultFileNames.AnalysisModelDirectory, DefaultFileNames.K2SolverRelativeResultLocation)))
			{
				link.MyStructuralModelFromRfem5.UpdateStructuralModel(model, analysis, TypeOfSelectedObject.Selection, null, null, true, false, ref owner);
			}
			link.DestroyObject();

			IMember1D beam = model.ContainerStorage.GetContainer<IMember1D>().GetValue(1);
			IMember1D column = model.ContainerStorage.GetContainer<IMember1D>().GetValue(2);
			ILoadCase lc1 = model.ContainerStorage.GetContainer<ILoadCase>().GetValue(1);
			var combination = new CombiDescription { CombinationInput = lc1 };
			combination.CombiRule.Add(new CombiCoefficient(1, 0, lc1));
			var results = new FemResultsProvider(model, new ResultsSettings());

			Assert.Equal(3, results.GetNumSection(beam));
			results.GetResultsVal(TypeResults.RO, beam, new FEMIdent(false, -1), 3, ref combination, out float[] mid);
			Assert.Equal(new float[] { -10, 0, 0, 0, 45, 0 }, mid);
			results.GetResultsVal(TypeResults.RO, beam, new FEMIdent(false, -1), 4.5, ref combination, out float[] between);
			Assert.Equal(new float[] { -10, 0, -15, 0, 22.5f, 0 }, between);
			results.GetResultsVal(TypeResults.RO, column, new FEMIdent(false, -1), 2, ref combination, out float[] column2);
			Assert.Equal(new float[] { -30, 0, 0, 0, 0, 0 }, column2);

			ICrossSection section = beam.GetCrossSectionAtPosition(0.5, true);
			System.Windows.Rect bounds = section.Components.Items.Single().Geometry.Outline.Bounds;
			Assert.Equal(0.4, bounds.Height, 9);
			Assert.Equal(0.175, bounds.Width, 9);
		}
	}
}
