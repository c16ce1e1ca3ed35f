using System;
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using PrideZa.AdvanceSteel;
using PrideZa.AdvanceSteelBIMApiLinkPlugin;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using Xunit;
using AcadApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests.PrideZa118
{
	public class AdvanceSteelLinkTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "as118-" + Guid.NewGuid());

		private StraightBeam beam, column;
		private BeamShortening nearCut, farCut;
		private UserAutoConstructionObject joint;
		private Plate plate;
		private BoltGridPattern bolts;
		private WeldSeam weld;

		// A drawing with a beam (x 0..3000) joined to a column (x 3000) by a connection object at
		// (3000, 0, 0) that made an end plate, bolts and a weld; the beam is shortened at both ends.
		public AdvanceSteelLinkTests()
		{
			Directory.CreateDirectory(dir);
			AcadApplication.DocumentManager.MdiActiveDocument = new Autodesk.AutoCAD.ApplicationServices.Document(Path.Combine(dir, "frame.dwg"));
			DatabaseManager.Clear();
			UserInteraction.SelectedObjects.Clear();
			beam = DatabaseManager.Add(new StraightBeam("IPE#@§@IPE300", new Point3d(0, 0, 0), new Point3d(3000, 0, 0), new Vector3d(0, 0, 1)));
			column = DatabaseManager.Add(new StraightBeam("HEB#@§@HEB300", new Point3d(3000, 0, -1500), new Point3d(3000, 0, 1500), new Vector3d(1, 0, 0)));
			nearCut = beam.AddFeature(new BeamShortening { End = Beam.eEnd.kEnd });
			farCut = beam.AddFeature(new BeamShortening { End = Beam.eEnd.kStart });
			joint = DatabaseManager.Add(new UserAutoConstructionObject { CenterPoint = new Point3d(3000, 0, 0) });
			joint.Drivers.Add(beam.GetObjectId());
			joint.Drivers.Add(column.GetObjectId());
			plate = DatabaseManager.Add(joint.Create(new Plate(new Matrix3d(), 200, 340, 20)));
			bolts = DatabaseManager.Add(joint.Create(new BoltGridPattern { ScrewDiameter = 20 }));
			weld = DatabaseManager.Add(joint.Create(new WeldSeam { Thickness = 6 }));
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private static string[] Ids<T>(CadUserSelection selection) where T : IIdentifier =>
			selection.Objects.OfType<T>().Select(i => i.GetStringId()).OrderBy(s => s).ToArray();

		[Fact]
		public void SelectedConnectionReadsItsMembersPartsAndCuts()
		{
			UserInteraction.SelectedObjects.Add(joint.GetObjectId());
			var model = new Model(new ModelClient());

			CadUserSelection selection = model.GetUserSelection();

			Assert.Equal("3000;0;0", selection.ConnectionPoint.GetStringId());
			Assert.Equal(new[] { beam.Handle, column.Handle }, selection.Members.Select(m => m.GetStringId()));
			Assert.Equal(new[] { $"{joint.Handle};{plate.Handle}" }, Ids<StringIdentifier<IIdeaPlate>>(selection));
			Assert.Equal(new[] { $"{joint.Handle};{bolts.Handle}" }, Ids<StringIdentifier<IIdeaBoltGrid>>(selection));
			Assert.Equal(new[] { $"{joint.Handle};{weld.Handle}" }, Ids<StringIdentifier<IIdeaWeld>>(selection));
			// Only the shortening at the beam's end at the connection is its cut there.
			Assert.Equal(new[] { $"{beam.Handle};{nearCut.Handle}" }, Ids<StringIdentifier<IIdeaCut>>(selection));
			Assert.Single(model.GetSelectionOfWholeModel());
			Assert.Equal(new[] { beam.Handle, column.Handle }, model.GetAllMembers().Select(m => m.GetStringId()));
		}

		/// <summary>
		/// The export command as the host runs it: it first loads the product's assemblies from the
		/// add-in's folder (here they are one Parts.dll, so it stops there); the export it then asks
		/// the link for (cross-sections and nodes) is one the application does not implement, and the
		/// whole model stops at the members, whose importers are in no part.
		/// </summary>
		[Fact]
		public void ExportCommandStopsAtTheProductAssembliesAndTheLinksRequests()
		{
			var missing = Assert.Throws<FileNotFoundException>(() => new IdeaAgataProjectCommand().Create());
			Assert.EndsWith("SyneLin.OpenModel.dll", missing.FileName);

			var client = new PrideZaClient();
			Assert.Equal(Path.Combine(dir, "frame"), client.GetProjectPath());
			IApplicationBIM link = client.GetBimLink(null);
			Assert.Throws<NotImplementedException>(() => link.GetActiveSelectionModelXML(CountryCode.ECEN, RequestedItemsType.CrossSections | RequestedItemsType.Nodes));
			var noImporter = Assert.Throws<InvalidOperationException>(() => link.GetActiveSelectionModelXML(CountryCode.ECEN, RequestedItemsType.WholeModel));
			Assert.Contains("IIdeaMember1D", noImporter.Message);
		}

		/// <summary>
		/// What the ConUI command starts after its environment: the link of the open drawing runs the
		/// connection app (stubs/IdeaApps/IdeaCheckbot, beside the add-in) through the BIM hosting on the
		/// drawing's project folder; the app asks for the connections (none selected: an empty model)
		/// and records the application's name.
		/// </summary>
		[Fact]
		public void LinkServesTheDrawingToTheConnectionApp()
		{
			Assert.True(new PrideZaClient().Run().Wait(120000), "the link did not end");

			string[] record = File.ReadAllLines(Path.Combine(dir, "frame", "IdeaCheckbot.started.txt"));
			Assert.Contains("bim application: Autodesk Advance Steel 2024", record);
			Assert.True(File.Exists(Path.Combine(dir, "frame", "IdeaCheckbot.model.xml")));
		}
	}
}
