using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ResultsBuilder;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using PrideZa.LinkTools;
using PrideZa.Revit;
using PrideZa.RevitPlugin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Result;
using Xunit;
using AsMaterial = ASDataObjects.AstorBase.Material;

namespace Tests.PrideZa065
{
	public class RevitExportTests
	{
		private const double Foot = 304.8;

		// A stand-in host model: a beam (x 0..3000 mm) ending at a column (x 3000, z 0..3000) with an
		// end plate welded to the beam and bolted to the column, one load case and one combination.
		private sealed class Model
		{
			public UIApplication App;
			public StraightBeam Beam, Column;
			public Plate EndPlate;
			public ScrewBoltPattern Bolts;
			public WeldPoint Weld;
			public FamilyInstance BeamElement, ColumnElement;
			public Autodesk.Revit.DB.Structure.LoadCase DeadLoad;
			public SelectionDescriptorRevit Selection;
		}

		private static Model Build()
		{
			DatabaseManager.Clear();
			ProfilesManager.Register(new ProfileType("IPE#@§@IPE300", "IPE300", 300, 150));
			ProfilesManager.Register(new ProfileType("HEB#@§@HEB300", "HEB300", 300, 300));
			ASRepository.RepositoryFactory.Add(new AsMaterial { Key = "S355", RunName = "S355", E = 210000, Fu = 510, Fy = 355, weight = 7.85e-6 });

			var m = new Model();
			m.Beam = DatabaseManager.Add(new StraightBeam("IPE#@§@IPE300", new Point3d(0, 0, 0), new Point3d(3000, 0, 0), new Vector3d(0, 0, 1)) { Material = "S355" });
			m.Column = DatabaseManager.Add(new StraightBeam("HEB#@§@HEB300", new Point3d(3000, 0, 0), new Point3d(3000, 0, 3000), new Vector3d(1, 0, 0)) { Material = "S355" });
			var plateCs = new Matrix3d(new Point3d(3000, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0));
			m.EndPlate = DatabaseManager.Add(new Plate(plateCs, 200, 340, 20) { Material = "S355" });
			m.Bolts = new ScrewBoltPattern { CS = plateCs, Material = "8.8", ScrewBoltType = "DIN 931", ScrewDiameter = 20, ScrewLength = 60, HoleTolerance = 2 };
			m.Bolts.LocalMidpoints.AddRange(new[] { new Point3d(-50, -100, 0), new Point3d(50, -100, 0), new Point3d(-50, 100, 0), new Point3d(50, 100, 0) });
			DatabaseManager.Add(m.Bolts);
			m.Bolts.ConnectedObjects.AddRange(new[] { m.EndPlate.GetObjectId(), m.Column.GetObjectId() });
			m.Weld = DatabaseManager.Add(new WeldPoint { CS = plateCs, Thickness = 6 });
			m.Weld.ConnectedObjects.AddRange(new[] { m.EndPlate.GetObjectId(), m.Beam.GetObjectId() });

			var doc = new Document { PathName = "/tmp/frame.rvt" };
			m.BeamElement = doc.Add(Framing(m.Beam));
			m.ColumnElement = doc.Add(Framing(m.Column));
			var dead = doc.AddSubCategory(BuiltInCategory.OST_LoadCases, "Dead");
			doc.Add(new LoadNature { Name = "Dead" });
			m.DeadLoad = doc.Add(new Autodesk.Revit.DB.Structure.LoadCase { Name = "DL1", SubcategoryId = dead.Id });
			var uls = doc.Add(new LoadCombination { Name = "ULS1" });
			uls.Components.Add(new LoadComponent(m.DeadLoad.Id, 1.35));
			m.App = new UIApplication(doc);

			// The selection as the host's selection fills it (RevitToIdeaTool.FullyFillSelection).
			m.Selection = new SelectionDescriptorRevit
			{
				Id = 1,
				ConnectionPoint = new Point3d(3000, 0, 0),
				Beams = new List<ObjectId> { m.Beam.GetObjectId(), m.Column.GetObjectId() },
				SelectedBeams = new List<Beam> { m.Beam, m.Column },
				ConectedObjects = new List<ObjectId> { m.EndPlate.GetObjectId(), m.Bolts.GetObjectId(), m.Weld.GetObjectId() },
				SelectedRevitBeams = new List<Tuple<ElementId, long, Element>>
				{
					Tuple.Create(m.BeamElement.Id, m.Beam.ASId, (Element)m.BeamElement),
					Tuple.Create(m.ColumnElement.Id, m.Column.ASId, (Element)m.ColumnElement),
				},
			};
			return m;
		}

		private static FamilyInstance Framing(Beam beam)
		{
			Point3d s = beam.GetPointAtStart(), e = beam.GetPointAtEnd();
			var line = Line.CreateBound(new XYZ(s.x / Foot, s.y / Foot, s.z / Foot), new XYZ(e.x / Foot, e.y / Foot, e.z / Foot));
			return new FamilyInstance { Name = beam.ProfName, Location = new LocationCurve(line), AnalyticalModel = new AnalyticalModel(line), FabricationUniqueId = beam.GetUniqueId() };
		}

		// The steps of the host's open-model event (GetOpenModelEvent in RevitCommandWrapper).
		private static Tuple<OpenModel, OpenModelResult> Export(Model m)
		{
			var tool = new RevitToIOM(CountryCode.ECEN)
			{
				Revit = m.App,
				ConversionPointIdTable = new ConversionIdTable(),
				ConversionSelectionIdTable = new ConversionIdTable(),
				ConversionMemberIdTable = new ConversionIdTable(),
			};
			OpenModel om = tool.CreateIDEAOpenModel(CountryCode.ECEN);
			tool.AddConnectionToOpenModel(om, m.Selection, m.Selection.SelectedRevitBeams);
			tool.AddLoadCases(om);
			tool.AddCombinations(om);
			OpenModelResult omr = tool.CreateIDEAOpenModelResults(om, m.Selection, null);
			return Tuple.Create(om, omr);
		}

		[Fact]
		public void SteelMembersAndConnectionExportToOpenModel()
		{
			Model m = Build();
			var package = new ResultsPackage();
			package.Graphs.Add(new LineGraph { ElementId = m.BeamElement.Id, LoadId = m.DeadLoad.Id, ResultType = LinearResultType.Normal, Points = { new LineGraphPoint(0, 100), new LineGraphPoint(3, 200) } });
			ResultsAccess.CreateResultsAccess(m.App.ActiveUIDocument.Document).ResultsPackages.Add(package);

			var (om, omr) = Export(m);

			Assert.Equal(2, om.Member1D.Count);
			Assert.Equal(new[] { "HEB300", "IPE300" }, om.CrossSection.Select(c => c.Name).OrderBy(n => n).ToArray());
			MatSteel steel = Assert.Single(om.MatSteel);
			Assert.Equal("S355", steel.Name);
			Assert.Equal(355e6, ((MatSteelEc2)steel).fy, 3);
			Assert.Equal(3, om.Point3D.Count);

			ConnectionPoint point = Assert.Single(om.ConnectionPoint);
			var node = om.Point3D.Single(p => p.Id == point.Node.Id);
			Assert.Equal(3.0, node.X, 9);
			Assert.Equal(2, point.ConnectedMembers.Count);

			ConnectionData connection = Assert.Single(om.Connections);
			Assert.Equal(2, connection.Beams.Count);
			PlateData plate = Assert.Single(connection.Plates);
			Assert.Equal(0.02, plate.Thickness, 9);
			Assert.Equal(2.99, plate.Origin.X, 9);
			Assert.Equal(m.EndPlate.ASId + m.EndPlate.Handle, plate.OriginalModelId);

			BoltGrid bolts = Assert.Single(connection.BoltGrids);
			Assert.Equal(4, bolts.Positions.Count);
			Assert.Equal(2, bolts.ConnectedParts.Count);
			BoltAssembly assembly = Assert.Single(om.BoltAssembly);
			Assert.Equal("20 8.8", assembly.Name);
			Assert.Equal(0.025, assembly.HeadDiameter, 9);
			Assert.Equal(0.03125, assembly.DiagonalHeadDiameter, 9);

			WeldData weld = Assert.Single(connection.Welds);
			Assert.Equal(0.006, weld.Thickness, 9);
			Assert.Equal(new[] { m.EndPlate.ASId + m.EndPlate.Handle, m.Beam.ASId.ToString() }, weld.ConnectedPartIds);

			var loadCase = Assert.Single(om.LoadCase);
			Assert.Equal("DL1", loadCase.Name);
			Assert.Equal("Dead", Assert.Single(om.LoadGroup).Name);
			var combination = (CombiInputEC)Assert.Single(om.CombiInput);
			Assert.Equal(1.35, Assert.Single(combination.Items).Coeff, 9);

			ResultOnMember beamResults = Assert.Single(omr.ResultOnMembers).Members.First(r => r.Results.Count > 0);
			var start = (ResultOfInternalForces)((ResultOnSection)beamResults.Results[0]).Results[0];
			Assert.Equal(-100, start.N, 9);
		}

		[Fact]
		public void SavedSelectionLoadsBackTheSameObjects()
		{
			Model m = Build();
			var serializable = m.Selection.GetForSerialize(m.App);
			string dir = Path.Combine(Path.GetTempPath(), "w29a-065-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				using (var writer = new StreamWriter(Path.Combine(dir, "1.selection")))
				{
					new XmlSerializer(typeof(PrideZa.CADCommon.SelectionDescriptorSerializable)).Serialize(writer, serializable);
				}

				var read = SelectionDescriptorRevit.ReadRevitSelectionFiles(dir)[1];
				var loaded = new SelectionDescriptorRevit();
				loaded.SetAfterDeSerialize(read, m.App);

				Assert.Equal(3000, loaded.ConnectionPoint.x);
				Assert.Equal(m.Selection.Beams, loaded.Beams);
				Assert.Equal(m.Selection.ConectedObjects, loaded.ConectedObjects);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void UnknownMaterialAndNearbyPointsFollowTheExportRules()
		{
			Model m = Build();
			m.Beam.Material = "X999";
			var tool = new RevitToIOM(CountryCode.ECEN) { Revit = m.App, ConversionPointIdTable = new ConversionIdTable(), ConversionSelectionIdTable = new ConversionIdTable(), ConversionMemberIdTable = new ConversionIdTable() };
			OpenModel om = tool.CreateIDEAOpenModel(CountryCode.ECEN);

			// A node within 1 mm of an existing one is the same node.
			var first = tool.AddNodeToOpenModel2(new Point3d(1000, 0, 0), om);
			Assert.Same(first, tool.AddNodeToOpenModel2(new Point3d(1000.4, 0, 0), om));
			Assert.NotSame(first, tool.AddNodeToOpenModel2(new Point3d(1002, 0, 0), om));

			// A material the host's database lacks gets the default steel values under its own name.
			tool.AddConnectionToOpenModel(om, m.Selection, m.Selection.SelectedRevitBeams);
			var unknown = om.MatSteel.Single(s => s.Name == "X999");
			Assert.Equal(2.75e8, ((MatSteelEc2)unknown).fy, 3);
		}

		[Fact]
		public void UnknownMaterialGetsTheSteelModulusInPascal()
		{
			Model m = Build();
			m.Beam.Material = "X999";

			OpenModel om = Export(m).Item1;

			Assert.Equal(2.1e11, om.MatSteel.Single(s => s.Name == "X999").E, 3);
		}
	}
}

namespace Tests.PrideZa065
{
	public class AddInStartupTests
	{
		[Fact]
		public void HostLoadsAndUnloadsTheAddIn()
		{
			var addIn = new PrideZa.Revit.ConnectionAddPanel();
			var host = new Autodesk.Revit.UI.UIControlledApplication();

			Assert.Equal(Autodesk.Revit.UI.Result.Succeeded, addIn.OnStartup(host));
			Assert.Equal(Autodesk.Revit.UI.Result.Succeeded, addIn.OnShutdown(host));
		}
	}
}

namespace Tests.PrideZa065
{
	public class BeamCutTests
	{
		/// <summary>
		/// The beam's features at the connection's end: its shortening becomes a cut of the beam (the one
		/// at the far end does not); a contour notch that no plate of the connection makes becomes a
		/// negative plate as thick as the notch is deep, cutting the beam.
		/// </summary>
		[Fact]
		public void FeaturesAtTheConnectionEndCutTheBeam()
		{
			DatabaseManager.Clear();
			ProfilesManager.Register(new ProfileType("IPE#@§@IPE300", "IPE300", 300, 150));
			var beam = DatabaseManager.Add(new StraightBeam("IPE#@§@IPE300", new Point3d(0, 0, 0), new Point3d(3000, 0, 0), new Vector3d(0, 0, 1)) { Material = "S235" });
			beam.AddFeature(new BeamShortening { End = Beam.eEnd.kEnd, CS = new Matrix3d(new Point3d(2990, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0)) });
			beam.AddFeature(new BeamShortening { End = Beam.eEnd.kStart, CS = new Matrix3d(new Point3d(10, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0)) });
			beam.AddFeature(new BeamMultiContourNotch
			{
				CS = new Matrix3d(new Point3d(2950, 0, 100), new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1)),
				Polygon = new Polyline3d(new[] { new Point3d(2900, -100, 100), new Point3d(3000, -100, 100), new Point3d(3000, 100, 100), new Point3d(2900, 100, 100) }),
				LowerClip = 0,
				UpperClip = 50,
			});

			var doc = new Document();
			var element = doc.Add(new FamilyInstance { FabricationUniqueId = beam.GetUniqueId() });
			var handler = doc.Add(new StructuralConnectionHandler { BoundingBox = new BoundingBoxXYZ { Min = new XYZ(9.5, -1, -1), Max = new XYZ(10.5, 1, 1) } });
			var selection = new SelectionDescriptorRevit
			{
				ConnectionPoint = new Point3d(3000, 0, 0),
				Beams = new List<ObjectId> { beam.GetObjectId() },
				SelectedBeams = new List<Beam> { beam },
				ConectedObjects = new List<ObjectId>(),
				SelectedRevitBeams = new List<Tuple<ElementId, long, Element>> { Tuple.Create(element.Id, beam.ASId, (Element)element) },
				ConnectionElements = new List<Element> { handler },
			};
			var tool = new RevitToIOM(CountryCode.ECEN) { Revit = new UIApplication(doc), ConversionPointIdTable = new ConversionIdTable(), ConversionSelectionIdTable = new ConversionIdTable(), ConversionMemberIdTable = new ConversionIdTable() };
			OpenModel om = tool.CreateIDEAOpenModel(CountryCode.ECEN);

			tool.AddConnectionToOpenModel(om, selection, selection.SelectedRevitBeams);

			ConnectionData connection = Assert.Single(om.Connections);
			BeamData beamData = Assert.Single(connection.Beams);
			CutData cut = Assert.Single(beamData.Cuts);
			Assert.Equal(2.99, cut.PlanePoint.X, 9);
			PlateData negative = Assert.Single(connection.Plates);
			Assert.True(negative.IsNegativeObject);
			Assert.Equal(0.05, negative.Thickness, 9);
			CutBeamByBeamData byPlate = Assert.Single(connection.CutBeamByBeams);
			Assert.Equal(negative.Id, byPlate.CuttingObject.Id);
			Assert.Equal(beamData.Id, byPlate.ModifiedObject.Id);
		}
	}
}
