using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CSiAPIv1;
using IdeaETABSv1Plugin;
using Newtonsoft.Json;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Result;
using Xunit;

namespace Tests.PrideZa155
{
	/// <summary>
	/// The CSi link plug-in (155) over the stand-in program (stubs/CSiAPIv1): a column C1 (points
	/// 1-2) and a beam B1 (2-3), point 2 selected, load cases Dead and Live, combination ULS1.
	/// </summary>
	public class CsiLinkTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "csilink-" + Guid.NewGuid().ToString("N"));

		public CsiLinkTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			CsiStandInModel.Current = null;
			try
			{
				Directory.Delete(dir, true);
			}
			catch (IOException)
			{
			}
		}

		private CsiStandInModel MakeModel() => new CsiStandInModel
		{
			ModelFilename = Path.Combine(dir, "Tower 1.EDB"),
			Units = eUnits.kN_m_C,
			Points = { new CsiPoint { Name = "1" }, new CsiPoint { Name = "2", Z = 3 }, new CsiPoint { Name = "3", X = 5, Z = 3 } },
			Frames = { new CsiFrame { Name = "C1", Point1 = "1", Point2 = "2", Section = "HEB200" }, new CsiFrame { Name = "B1", Point1 = "2", Point2 = "3", Section = "IPE300" } },
			FrameSections =
			{
				new CsiFrameSection { Name = "HEB200", Type = eFramePropType.I, Material = "S355", T3 = 0.2, T2 = 0.2, Tf = 0.015, Tw = 0.009 },
				new CsiFrameSection { Name = "IPE300", Type = eFramePropType.I, Material = "S355", T3 = 0.3, T2 = 0.15, Tf = 0.0107, Tw = 0.0071 },
			},
			Materials = { new CsiMaterial { Name = "S355", Type = eMatType.Steel, E = 210e6, U = 0.3, Fy = 355e3, Fu = 510e3, UnitMass = 7.85 } },
			LoadPatterns = { new CsiLoadPattern { Name = "Dead", Type = eLoadPatternType.Dead }, new CsiLoadPattern { Name = "Live", Type = eLoadPatternType.Live } },
			LoadCases = { new CsiLoadCase { Name = "Dead" }, new CsiLoadCase { Name = "Live", DesignType = eLoadPatternType.Live }, new CsiLoadCase { Name = "Modal", Type = eLoadCaseType.Modal } },
			Combos = { new CsiCombo { Name = "ULS1", Items = { new CsiComboItem { Name = "Dead", Factor = 1.35 }, new CsiComboItem { Name = "Live", Factor = 1.5 } } } },
			Selection = { new CsiSelected { Type = 1, Name = "2" } },
			FrameForces =
			{
				new CsiFrameForce { Frame = "B1", Case = "Dead", Station = 0, V2 = 10, M3 = -12 },
				new CsiFrameForce { Frame = "B1", Case = "Dead", Station = 5, V2 = -10, M3 = -12 },
			},
		};

		/// <summary>
		/// Started as the program starts it (with the program's process id), the plug-in links the
		/// selected connection through the BIM hosting: the connection app it starts gets over gRPC
		/// the connection point at point 2 with both frames, their sections and steel, the load
		/// cases and combination and the beam's internal forces, written into the project folder
		/// beside the model.
		/// </summary>
		[Fact]
		public void PluginLinksSelectedConnectionThroughBimHosting()
		{
			string modelFile = Path.Combine(dir, "model.json");
			File.WriteAllText(modelFile, JsonConvert.SerializeObject(MakeModel()));
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IdeaETABSv1Plugin.exe");
			bool mono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + Process.GetCurrentProcess().Id)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				WorkingDirectory = dir,
			};
			start.EnvironmentVariables[CsiStandInModel.ModelVariable] = modelFile;
			start.EnvironmentVariables["DisableIdeaTracking"] = "1";
			using (Process plugin = Process.Start(start))
			{
				var error = plugin.StandardError.ReadToEndAsync();
				plugin.StandardOutput.ReadToEnd();
				Assert.True(plugin.WaitForExit(120000), "the plug-in did not end");
				Assert.True(plugin.ExitCode == 0, error.Result);
			}

			string project = Path.Combine(dir, "PrideZa-Tower 1");
			string[] record = File.ReadAllLines(Path.Combine(project, "IdeaCheckbot.started.txt"));
			Assert.Contains("bim application: ETABS", record);
			ModelBIM model = ModelBIMSerializer.FromXml<List<ModelBIM>>(File.ReadAllText(Path.Combine(project, "IdeaCheckbot.model.xml"))).Single();

			OpenModel iom = model.Model;
			ConnectionPoint point = Assert.Single(iom.ConnectionPoint);
			Assert.Equal("2", point.Name);
			Assert.Equal(new[] { "B1", "C1" }, point.ConnectedMembers.Select(m => iom.Member1D.Single(x => x.Id == m.MemberId.Id).Name).OrderBy(n => n));
			var steel = Assert.Single(iom.MatSteel);
			Assert.Equal(355e6, steel.fy, 3);
			Assert.Equal(2, iom.CrossSection.Count);
			Assert.Equal(new[] { "Dead", "Live" }, iom.LoadCase.Select(c => c.Name).OrderBy(n => n));
			var combination = Assert.Single(iom.CombiInput);
			Assert.Equal(new[] { 1.35, 1.5 }, combination.Items.Select(i => i.Coeff).OrderBy(c => c));

			int beamElement = iom.Member1D.Single(m => m.Name == "B1").Elements1D.Single().Id;
			ResultOnMember onBeam = model.Results.ResultOnMembers.SelectMany(r => r.Members).Single(r => r.Member.Id == beamElement);
			var forces = onBeam.Results.Cast<ResultOnSection>().ToDictionary(s => s.Position, s => (ResultOfInternalForces)s.Results.Single());
			Assert.Equal(new[] { 0.0, 1.0 }, forces.Keys.OrderBy(p => p));
			Assert.Equal(12000, forces[0].My, 6);
			Assert.Equal(10000, forces[0].Qz, 6);
			Assert.Equal(iom.LoadCase.Single(c => c.Name == "Dead").Id, forces[1].Loading.Id);
		}

		/// <summary>
		/// The link's project keeps the items' ids: a second session on the same project folder gives
		/// the connection and members the ids of the first; after the import the program selects
		/// the connection's point and members.
		/// </summary>
		[Fact]
		public void SecondSessionKeepsIdsAndImportHighlightsSelection()
		{
			CsiStandInModel program = MakeModel();
			CsiStandInModel.Current = program;
			string project = Path.Combine(dir, "project");

			List<BIMItemId> Import()
			{
				cSapModel sapModel = new Helper().GetObject("CSI.ETABS.API.ETABSObject").SapModel;
				var link = cPlugin.CreateBimLink(sapModel, new GrpcBimHostingFactory(), project, new GrpcProgressMessaging(null));
				return link.Application.ImportActive(CountryCode.ECEN, RequestedItemsType.Connections).Single().Items;
			}

			List<BIMItemId> first = Import();
			program.Selection.Clear();
			program.Selection.Add(new CsiSelected { Type = 1, Name = "2" });
			List<BIMItemId> second = Import();

			Assert.Equal(first.Select(i => (i.Id, i.Type)), second.Select(i => (i.Id, i.Type)));
			Assert.Contains(first, i => i.Type == BIMItemType.ConnectionPoint);
			Assert.True(File.Exists(Path.Combine(project, "BimApiLinkProject.json")));
			Assert.Equal(new[] { "1:2", "2:B1", "2:C1" }, program.Selection.Select(s => s.Type + ":" + s.Name).OrderBy(s => s));
			Assert.Equal("refresh view", program.Log.Last());
		}
	}
}
