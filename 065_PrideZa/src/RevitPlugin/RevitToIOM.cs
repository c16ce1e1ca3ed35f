/*
 * Translates a steel connection held in Advance Steel objects inside the active Revit document
 * into an OpenModel, and adds Revit load cases, combinations and member results to it.
 * AddConnectionToOpenModel runs the connection path inside one FabricationTransaction: AddBeams2
 * builds the ConnectionPoint and translates the selected beams, AddConnedtedItems adds plates,
 * bolts, anchors, welds and extra beams, and AddCutBeamByBeams turns the notches it collected into
 * cut records. Most connection parts are appended to the last ConnectionData in
 * openModel.Connections, and the id tables, counters, caches and connectionDescriptor carry state
 * from one step to the next. The three ConversionIdTable fields have no null checks, so they must
 * be assigned before any translation, and CreateIDEAOpenModel clears the per-model caches first.
 * Coordinates are scaled by 0.001 on the way into the model and lengths are usually turned back
 * into steel-model units for comparisons.
 */
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.Revit.UI;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.Plugin;
using AaDataObjects = ASDataObjects;
using AaDb = Autodesk.Revit.DB;
using Op = SyneLin.OpenModel;
using System.Globalization;
using System;
using Point3D = SyneLin.OpenModel.Geometry3D.Point3D;
using LoadCase = SyneLin.OpenModel.Loading.LoadCase;
using PrideZa.LinkTools;
using PrideZa.Revit;
using System.Text;
using Autodesk.AdvanceSteel.Modeler.BodyContext;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel.CrossSection;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Parameters;
using Autodesk.SteelConnectionsDB;
using Autodesk.Revit.DB.ResultsBuilder;
using GALVENO;
using CountryCode = SyneLin.OpenModel.CountryCode;
using DoubleExtension = GALVENO.Extension;

/// <summary>
/// The main plug-in namespace
/// </summary>
namespace PrideZa.RevitPlugin
{
	/// <summary>
	/// class for translation steel structure from Revit to Open Model 
	/// </summary>
	public partial class RevitToIOM
	{
		#region constants
		/// <summary>
		/// Shorthand for the profile height key passed to ProfileType.GetGeometricalData.
		/// </summary>
		internal const ProfileType.eCommonData kHeight = ProfileType.eCommonData.kHeight;

		/// <summary>
		/// Divisor for Revit API coordinates, which the API keeps in feet; AddBeam divides by it
		/// and then by 0.001 so analytical curve ends land in the same units as the steel beam end
		/// points they are compared with.
		/// </summary>
		private const double unIn = 3.28083989501312;

		private const double limits = 0.001;

		internal const double CssUnitScale = 0.001;

		/// <summary>
		/// Formats each coordinate with up to ten decimals and no trailing zeros, so 1500.0 becomes
		/// "1500" and 250.25 stays "250.25"; AddNodeToOpenModel2 uses it with the invariant culture
		/// to build point keys that do not depend on the machine's locale.
		/// </summary>
		internal const string numberFormat = "0.##########";
		#endregion


		/// <summary>
		/// Revit UIApplication
		/// </summary>
		public UIApplication Revit { get; set; }

		/// <summary>
		/// IOM Material dictionary - key is Material Name
		/// </summary>
		private IDictionary<string, Op.Material.Material> dictMaterial =
			new Dictionary<string, Op.Material.Material>();

		/// <summary>
		/// Cross section - revit properties
		/// </summary>
		private IDictionary<string, CSSRevitParameter> dictCrossSectionParameter =
			new Dictionary<string, CSSRevitParameter>();

		/// <summary>
		/// DictNotRecognizedCSS warning
		/// FEC-78092
		/// </summary>
		private IDictionary<long, string> dictNotRecognizedCSS = new Dictionary<long, string>();

		/// <summary>
		/// Next AnchorGrid id; AddAnchor reads and post-increments it, and CreateIDEAOpenModel does
		/// not reset it, so ids keep rising across models built by one instance.
		/// </summary>
		internal int anchorId = 1;

		internal int beamId = 1;

		/// <summary>
		/// Next BoltGrid id, read and post-incremented by AddBolt for every bolt pattern, whatever
		/// its subtype.
		/// </summary>
		internal int boltId = 1;

		/// <summary>
		/// One counter shared by AddBolt and AddAnchor, so bolt and anchor grades draw from a
		/// single id sequence; it only advances when a grade name is not already in MatBoltGrade.
		/// </summary>
		internal int boltGradeId = 1;

		private int CssId = 1;

		/// <summary>
		/// Sequential material id used by the material builders; whenever TableMaterials is set,
		/// its MapId result overwrites this value, although the counter still advances.
		/// </summary>
		private int MaterialId = 1;

		/// <summary>
		/// Cleared by CreateIDEAOpenModel at the start of every model.
		/// </summary>
		public Dictionary<string, Point3D> myPoint3D = new Dictionary<string, Point3D>();

		/// <summary>
		/// Filled by AddLoadCases with the Revit load case name as key; Dictionary.Add throws on a
		/// repeated name, so calling AddLoadCases again on the same instance without clearing this
		/// fails.
		/// </summary>
		public Dictionary<string, LoadCase> myLoadCases = new Dictionary<string, LoadCase>();

		/// <summary>
		/// Optional; when null, AddCssNonconformity records nothing. Keys are material names and
		/// each value lists the GUIDs recorded for that name.
		/// </summary>
		public IDictionary<string, IList<Guid>> NonConformity { get; set; }

		public ConversionDictionaryString TableCrossSection { get; set; } = new ConversionDictionaryString();

		/// <summary>
		/// When not null, material ids come from MapId on the material name, so the same name
		/// always gets the same id, and FillMatSteel then reuses a material already in the model
		/// with that id.
		/// </summary>
		public ConversionDictionaryString TableMaterials { get; set; } = new ConversionDictionaryString();


		/// <summary>
		/// Chooses the material subclasses created by the material builders; set by the constructor
		/// and overwritten by CreateIDEAOpenModel.
		/// </summary>
		private CountryCode countryCode;

		/// <summary>
		/// Collects the translated Beam objects, the notches per beam ASId and the welds while
		/// AddBeam and AddWeld run; AddCutBeamByBeam and IsWelded read them afterwards, so it must
		/// be filled before AddCutBeamByBeams.
		/// </summary>
		private ConnectionDescriptor connectionDescriptor;

		/// <summary>
		/// Set only in AddConnectionToOpenModel; the results methods open their transaction on it
		/// and call GetResultsPackage with it, so they must run after a connection has been added.
		/// </summary>
		private AaDb.Document document;

		/// <summary>
		/// Maps coordinate strings to point ids; AddNodeToOpenModel2 calls it without a null check.
		/// </summary>
		public ConversionIdTable ConversionPointIdTable;

		/// <summary>
		/// Maps the joined, sorted beam handles of a selection to the ConnectionPoint id.
		/// </summary>
		public ConversionIdTable ConversionSelectionIdTable;

		/// <summary>
		/// Maps a beam ASId string to a member id; AddBeam, AddAddedBeam and
		/// FormatLinearResultsOutput all use the same key, so a beam's results attach to the member
		/// built for it.
		/// </summary>
		public ConversionIdTable ConversionMemberIdTable;

		/// <summary>
		/// Revit ids of the load cases translated by AddLoadCases, in collector order; the results
		/// methods request and lay out results in this order.
		/// </summary>
		private List<AaDb.ElementId> loadCaseIds = new List<AaDb.ElementId>();
		private List<AaDb.ElementId> memberIds = new List<AaDb.ElementId>();

		internal int plateId = 1;
		internal double tolerance = 1.0e-9;

		/// <summary>
		/// Next WeldData id, read and post-incremented by AddWeld.
		/// </summary>
		internal int weldId = 1;

		public RevitToIOM(Op.CountryCode countryCode = Op.CountryCode.None)
		{
			// Defaults to CountryCode.None, for which every material switch falls back to its
			// default subclass; CreateIDEAOpenModel replaces the value.
			this.countryCode = countryCode;
			// Created once per instance; nothing shown clears it, so beams, notches and welds from
			// earlier connections remain in it.
			this.connectionDescriptor = new ConnectionDescriptor();
		}


		/// <summary>
		/// Create InOutModel from revit selection
		/// </summary>
		/// <param name="countryCode"></param>
		/// <returns></returns>
		public OpenModel CreateIDEAOpenModel(CountryCode countryCode)
		{
			this.countryCode = countryCode;
			OpenModel result = new OpenModel();
			// Every new model asks for polygon cross-section conversion and records the chosen
			// country code.
			result.OriginSettings = new OriginSettings { CrossSectionConversionTable = CrossSectionConversionTable.Polygon, CountryCode = countryCode };
			// The caches are cleared because dictCrossSectionParameter holds CrossSection objects
			// already added to an earlier model; reusing them would give elements references to
			// sections missing from the new model's CrossSection list.
			this.myPoint3D.Clear();
			this.dictNotRecognizedCSS.Clear();
			this.dictCrossSectionParameter.Clear();
			return result;
		}


		public void AddConnectionToOpenModel(OpenModel openStructModel, SelectionDescriptorRevit selection, List<Tuple<ElementId, long, Autodesk.Revit.DB.Element>> selectedBeams)
		{
			// The document is cached here for later use by the results methods, which depend on
			// it.
			document = this.Revit.ActiveUIDocument.Document;
			// All reads of steel objects happen inside this transaction, and it is committed only
			// after all three steps have finished.
			using (FabricationTransaction trans = new FabricationTransaction(document, false, "Serialize objects"))
			{
				// the order of methods and lock!
				AddBeams2(openStructModel, selection, selectedBeams);

				// Must follow AddBeams2: bolts, anchors and the check for extra beams look up
				// BeamData in the last connection by OriginalModelId, and AddBeams2 creates those
				// entries and the connection itself.
				AddConnedtedItems(openStructModel, selection, selectedBeams);

				// Runs last because it reads the beams, notches and welds that the two previous
				// steps put into connectionDescriptor.
				AddCutBeamByBeams(openStructModel);

				trans.Commit();
			}
		}

		/// <summary>
		/// Translate to ISO-Model
		/// </summary>
		/// <param name="openModel">Structural IOM model</param>
		/// <param name="selection"></param>
		/// <param name="selectedBeams"></param>
		public void AddBeams2(OpenModel openModel, SelectionDescriptorRevit selection, List<Tuple<ElementId, long, Autodesk.Revit.DB.Element>> selectedBeams)
		{
			// Create new ConnectionPoint
			ConnectionPoint connection = new ConnectionPoint();

			// The selection's connection point becomes a node; AddNodeToOpenModel2 returns an
			// existing node when one lies within 1 mm on every axis.
			var point = this.AddNodeToOpenModel2(new Point3d(selection.ConnectionPoint.x, selection.ConnectionPoint.y, selection.ConnectionPoint.z), openModel);
			connection.Node = new ReferenceElement(point);

			// Create number from FilerObject.Handle to set Id of ConnectionPoint - Id is Int32
			var myStrings = new List<string>();
			// Handles are collected so the connection id depends only on which beams are selected.
			foreach (var beam in selection.SelectedBeams)
			{
				myStrings.Add(beam.Handle);
			}

			// Sorting makes the key independent of selection order: handles "2A" and "1F" in
			// either order give the key "1F-2A", so the same set of beams always gets the same
			// connection id.
			myStrings.Sort();
			connection.Id = this.ConversionSelectionIdTable.GetPointId(string.Join("-", myStrings));
			// For example, id 7 gives the name "Conn-7".
			connection.Name = string.Format("Conn-{0}", connection.Id);

			// Create new ConnectionData
			openModel.Connections.Add(new ConnectionData { ConnectionPoint = new ReferenceElement(connection) });

			// Translate to ISO-Model
			foreach (var beam in selection.SelectedBeams)
			{
				// Each selected beam becomes a member and is registered in
				// connection.ConnectedMembers, so the connection is added to the model only after
				// this loop.
				this.AddBeam(openModel, beam, connection, selection);
            }

            // The ConnectionPoint object is added last, once its connected members are complete.
            openModel.AddObject(connection);
		}

		public void AddConnedtedItems(OpenModel openModel, SelectionDescriptorRevit selection, List<Tuple<ElementId, long, Autodesk.Revit.DB.Element>> selectedBeams)
		{
			// Each connected object is reopened by handle and dispatched on its type; objects that
			// cannot be opened, and types not listed in the switch, are ignored.
			foreach (ObjectId connObj in selection.ConectedObjects)
			{
				FilerObject tempObj = FilerObject.GetFilerObjectByHandle(connObj.Handle);
				if (tempObj == null)
				{
					continue;
				}
				tempObj.Type();
				// Bolt pattern subtypes all go to the same AddBolt overload; each cast is checked
				// so a type that does not match its cast is skipped.
				switch (tempObj.Type())
				{
					case FilerObject.eObjectType.kPlate:
						// Single plates go to AddPlate with true as the third argument;
						// AddFoldedPlates passes false for each fold.
						var plate = tempObj as Plate;
						this.AddPlate(openModel, plate, true);
						break;
					case FilerObject.eObjectType.kFolded_Plate:
						var foldedPlate = tempObj as FoldedPlate;
						this.AddFoldedPlates(openModel, foldedPlate);
						break;
					case FilerObject.eObjectType.kScrewBoltPattern:
						var bolt = tempObj as ScrewBoltPattern;
						if (bolt == null)
						{
							continue;
						}

						this.AddBolt(openModel, bolt);
						break;

					case FilerObject.eObjectType.kFinitRectScrewBoltPattern:
						var finitRectPattern = tempObj as FinitRectScrewBoltPattern;
						if (finitRectPattern == null)
						{
							continue;
						}

						this.AddBolt(openModel, finitRectPattern);
						break;

					case FilerObject.eObjectType.kInfinitRectScrewBoltPattern:
						var infinitRectPattern = tempObj as InfinitRectScrewBoltPattern;
						if (infinitRectPattern == null)
						{
							continue;
						}

						this.AddBolt(openModel, infinitRectPattern);
						break;

					case FilerObject.eObjectType.kInfinitMidScrewBoltPattern:
						var infinitMidPattern = tempObj as InfinitMidScrewBoltPattern;
						if (infinitMidPattern == null)
						{
							continue;
						}

						this.AddBolt(openModel, infinitMidPattern);
						break;

					case FilerObject.eObjectType.kCircleScrewBoltPattern:
						var circleBolt = tempObj as CircleScrewBoltPattern;
						if (circleBolt == null)
						{
							continue;
						}

						this.AddBolt(openModel, circleBolt);
						break;

					// User-defined bolt patterns are handled through their ScrewBoltPattern base
					// type.
					case FilerObject.eObjectType.kUserAutoScrewBoltPattern:
						var userBolt = tempObj as ScrewBoltPattern;
						if (userBolt == null)
						{
							continue;
						}

						this.AddBolt(openModel, userBolt);
						break;
					case FilerObject.eObjectType.kAnchorPattern:
						var anchor = tempObj as AnchorPattern;
						if (anchor == null)
						{
							continue;
						}

						this.AddAnchor(openModel, anchor);
						break;
					case FilerObject.eObjectType.kWeldPoint:
						var weld = tempObj as WeldPoint;
						if (weld == null)
						{
							continue;
						}

						this.AddWeld(openModel, weld);
						break;
					// Straight beams already translated from the Revit selection must not be added
					// a second time.
					case FilerObject.eObjectType.kStraightBeam:
						var beam = tempObj as Beam;
						if (beam != null)
						{
							// translate beams witch not are in revit beam selection
							bool exist = true;
							// The flag is cleared when any BeamData in the last connection already
							// has this beam's ASId as OriginalModelId; it stays true only for
							// beams not yet translated.
							foreach (var itemBeam in openModel.Connections[openModel.Connections.Count - 1].Beams)
							{
								if (itemBeam.OriginalModelId == beam.ASId.ToString())
								{
									exist = false;
									break;
								}
							}

							if (exist)
							{
								// Extra beams are tied to the first ConnectionPoint in the model
								// rather than to a connection selected here.
								this.AddAddedBeam(
									openModel,
									beam,
									openModel.ConnectionPoint[0]);
							}
						}

						break;

				}
			}


		}


		/// <summary>
		/// Calculate angle for 3d vector
		/// </summary>
		/// <param name="dirVect">3d vector</param>
		/// <param name="alpha">first angle</param>
		/// <param name="beta">second angle</param>
		public static void GetAngles(System.Windows.Media.Media3D.Vector3D dirVect, out double alpha, out double beta)
		{
			// поворачиваем стрежень так чтобы тот коснулся своей осью пересечения изометриеской плоскости и экрана.
			// поворачивать можно как в нала, так и направо, если мы глядим с 45 градусов по горизонтали
			// поссле поворота первой мат. матрицей, строим перпендикуляр к экрану
			// поворачиваем стрежень, так чтобы ось перпендикуляра коснулась  стрежня
			// первый угол - это угол поворота первой мат. матрицей
			// второй угол- это угоу стрежня с перпендикляром 

			dirVect.Normalize();
			// The vector is unit length here, so each axis component is tested against zero with a
			// fixed 1e-6 tolerance to find directions that lie along a coordinate axis.
			bool bXZero = DoubleExtension.IsZero(dirVect.X,  0.000001);
			bool bYZero = DoubleExtension.IsZero(dirVect.Y,  0.000001);
			bool bZZero = DoubleExtension.IsZero(dirVect.Z,  0.000001);

			// Vertical direction: alpha is 0 and beta is ±π/2 by the sign of Z, so (0,0,-5) gives
			// beta = -π/2.
			if (bYZero && bXZero)
			{

				alpha = 0;
				if (dirVect.Z > 0)
					beta = Math.PI / 2;
				else
					beta = -Math.PI / 2;
			}
			else if (bYZero && bZZero)
			{
				// Direction along X: +X gives (0,0) and -X gives alpha = π, beta = 0.
				alpha = 0;
				if (dirVect.X > 0)
					beta = 0;
				else
				{
					alpha = Math.PI;
					beta = 0;
				}
			}
			else if (bXZero && bZZero)
			{
				// Direction along Y: beta is 0 and alpha is ±π/2 by the sign of Y.
				beta = 0;
				if (dirVect.Y > 0)
					alpha = Math.PI / 2;
				else
					alpha = -Math.PI / 2;
			}
			else
			{
				// General case: alpha is the azimuth in the XY plane and beta the elevation above
				// it. For (1,1,0) normalized, alpha is π/4 and beta is 0.
				alpha = Math.Atan2(dirVect.Y, dirVect.X);
				if ((DoubleExtension.IsZero(dirVect.Y)))
				{
					// When Y is near zero, alpha is forced to 0 or π and beta is measured against
					// |X|, so (-1,0,1)/√2 gives alpha = π and beta = π/4.
					alpha = (DoubleExtension.IsGreater(dirVect.X, 0, 1.0e-10)) ? 0.0 : Math.PI;
					beta = Math.Atan2(dirVect.Z, Math.Abs(dirVect.X));
				}
				else
				{
					// dXY is the length of the projection onto the XY plane, which makes beta the
					// elevation angle.
					double dXY = Math.Sqrt(dirVect.X * dirVect.X + dirVect.Y * dirVect.Y);
					beta = Math.Atan2(dirVect.Z, dXY);
					// Atan2 may return -π or π for the same direction, so both are snapped to π.
					if ( DoubleExtension.IsEqual(alpha, Math.PI, 0.000001) || DoubleExtension.IsEqual(-alpha, Math.PI, 0.000001))
					{
						alpha = Math.PI;
					}
				}
			}

		}

		/// <summary>
		/// Builds one cut plane from a beam shortening: the shortening's origin becomes the plane
		/// point and its coordinate system gives the plane normal.
		/// </summary>
		private void AddCut(Op.Connection.BeamData beamData, BeamShortening shortening)
		{
			var cutData = new CutData();

			Point3d pnt;
			Vector3d vdir, vnorm, vrev;
			shortening.CS.GetCoordSystem(out pnt, out vdir, out vnorm, out vrev);

			// The third axis returned by GetCoordSystem is replaced by vdir × vnorm, so the normal
			// always comes from the X and Y axes.
			vrev = vdir.CrossProduct(vnorm);

			// At the beam's start the normal is flipped, so cuts at opposite ends get opposite
			// normal orientations.
			if (shortening.End == Beam.eEnd.kBegin)
			{
				vrev.Negate();
			}

			var pointTemp = new System.Windows.Media.Media3D.Vector3D(pnt.x, pnt.y, pnt.z);
			// Only the point is scaled by 0.001; the normal is a direction and is left unscaled.
			pointTemp *= 0.001;

			cutData.PlanePoint = new Point3D { X = pointTemp.X, Y = pointTemp.Y, Z = pointTemp.Z };
			cutData.NormalVector = new Vector3D { X = vrev.x, Y = vrev.y, Z = vrev.z };
			// Cuts is created when first needed, so a beam with no shortenings keeps a null list.
			if (beamData.Cuts == null)
				beamData.Cuts = new List<CutData>();
			beamData.Cuts.Add(cutData);

			// The geometry objects returned by GetCoordSystem are released once their coordinates
			// have been copied.
			vrev.Dispose();
			vdir.Dispose();
			vnorm.Dispose();
			pnt.Dispose();
		}

		public void AddBolt(OpenModel openModel, ScrewBoltPattern bolt)
		{
			// Bolt grades are shared by name: a grade already in MatBoltGrade is reused, and a new
			// one is flagged to load its data from the library.
			MaterialBoltGrade boltGrade = openModel.MatBoltGrade.Find(bg => bg.Name == bolt.Material);
			if (boltGrade == null)
			{
				boltGrade = new MaterialBoltGrade()
				{
					Name = bolt.Material,
					Id = boltGradeId,
					LoadFromLibrary = true
				};
				openModel.MatBoltGrade.Add(boltGrade);
				this.boltGradeId++;
			}

			string boltAssemblyNameFormat = "{0} {1}";

			double diameter = bolt.ScrewDiameter;
			// The assembly name joins the diameter rounded to whole units with the grade name;
			// ScrewDiameter 20 or 20.4 with grade "G" both give "20 G".
			string boltAssemblyName = string.Format(boltAssemblyNameFormat, diameter.ToString("F0"), boltGrade.Name);
			// An existing assembly is reused only when both the diameter in model units and the
			// name match; the diameter is compared with exact double equality.
			BoltAssembly boltAssemblyModel = openModel.BoltAssembly.Find(
				ba => ba.Diameter == (bolt.ScrewDiameter * 0.001) && ba.Name == boltAssemblyName);
			if (boltAssemblyModel == null)
			{
				// Missing head and nut sizes fall back to other bolt values: with BoltHeadDiameter
				// 0 and MaxTopDiameter 30, HeadDiameter becomes 0.03, and HeadHeight falls back to
				// the screw diameter.
				boltAssemblyModel = new BoltAssembly()
				{
					Name = boltAssemblyName,
					Diameter = bolt.ScrewDiameter * 0.001,
					HeadDiameter = 0.001 * (bolt.BoltHeadDiameter > 0 ? bolt.BoltHeadDiameter : bolt.MaxTopDiameter),
					DiagonalHeadDiameter = 0.001 * (bolt.BoltHeadDiameter > 0 ? bolt.BoltHeadDiameter : bolt.MaxTopDiameter),
					HeadHeight = 0.001 * (bolt.BoltHeadHeight > 0 ? bolt.BoltHeadHeight : bolt.ScrewDiameter),
					Borehole = 0.001 * (bolt.ScrewDiameter + bolt.HoleTolerance),
					TensileStressArea = Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess.AstorJointsCalculation.Instance.getBoltTensileStressArea(bolt.ScrewBoltType.ToString(), bolt.ScrewDiameter, true),
					NutThickness = 0.001 * (bolt.NutHeight > 0 ? bolt.NutHeight : bolt.MaxTopDiameter),
					BoltGrade = new ReferenceElement(boltGrade)
				};

				// A head smaller than the shank is raised to 1.25 times the diameter: d = 0.02
				// with a head of 0.015 gives a head of 0.025.
				if (boltAssemblyModel.Diameter.IsGreater(boltAssemblyModel.HeadDiameter))
				{
					boltAssemblyModel.HeadDiameter = boltAssemblyModel.Diameter * 1.25;
				}

				// A head equal to the shank is enlarged by 25 % so the head is always wider than
				// the shank.
				if (boltAssemblyModel.HeadDiameter.IsEqual(boltAssemblyModel.Diameter))
				{
					boltAssemblyModel.HeadDiameter *= 1.25;
				}

				// Both head values start equal and the head can only grow, so this branch runs for
				// every new assembly and sets the diagonal to 1.25 times the head, for example
				// 0.03 becomes 0.0375.
				if (boltAssemblyModel.HeadDiameter.IsGreaterOrEqual(boltAssemblyModel.DiagonalHeadDiameter))
				{
					boltAssemblyModel.DiagonalHeadDiameter = boltAssemblyModel.HeadDiameter * 1.25;
				}

				openModel.AddObject(boltAssemblyModel);
			}

			// Bolt length is scaled like every other length, and the grid refers to the shared
			// assembly rather than copying it.
			BoltGrid boltModel = new BoltGrid() { Id = this.boltId++, ConnectedParts = new List<ReferenceElement>(), Length = bolt.ScrewLength * 0.001, BoltAssembly = new ReferenceElement(boltAssemblyModel) };
			// Every bolt grid is written with shear acting in the thread.
			boltModel.BoltInteraction = BoltShearType.ShearInThread;

			Point3d origin;
			Vector3d axisX, axisY, axisZ;

			// The pattern's coordinate system gives the grid origin (scaled) and its three axes
			// (unscaled).
			bolt.CS.GetCoordSystem(out origin, out axisX, out axisY, out axisZ);
			boltModel.Origin = new Point3D { X = origin.x * 0.001, Y = origin.y * 0.001, Z = origin.z * 0.001 };
			boltModel.AxisX = new Vector3D { X = axisX.x, Y = axisX.y, Z = axisX.z };
			boltModel.AxisY = new Vector3D { X = axisY.x, Y = axisY.y, Z = axisY.z };
			boltModel.AxisZ = new Vector3D { X = axisZ.x, Y = axisZ.y, Z = axisZ.z };
			Point3d[] pointsConstant;
			// Each bolt's midpoint becomes one scaled position in the grid.
			bolt.GetMidpoints(out pointsConstant);
			foreach (var item in pointsConstant)
			{
				if (boltModel.Positions == null)
				{
					boltModel.Positions = new List<Point3D>();
				}

				boltModel.Positions.Add(new Point3D { X = item.x * 0.001, Y = item.y * 0.001, Z = item.z * 0.001 });
			}

            // Only parts connected at the bolt's own assembly location are linked to the grid.
            bolt.GetConnectedObjects(out IEnumerable<ObjectId> connObjects, bolt.AssemblyLocation);
            {
                foreach (var connObject in connObjects.ToArray())
                {
                    // Connected parts are matched by id string: plates use ASId followed by
                    // Handle, and everything else uses the ASId alone, the same format written to
                    // BeamData.OriginalModelId in AddBeam.
                    FilerObject tempObj = FilerObject.GetFilerObjectByHandle(connObject.Handle);

                    long asid = tempObj.ASId;
                    string identificator = asid.ToString();
                    var plate = tempObj as Plate;

                    if (plate != null)
                    {
                        asid = plate.ASId;
                        identificator = asid.ToString() + plate.Handle;
                        // Plates are searched only in the last connection, which is the one being
                        // built.
                        var pl = openModel.Connections[openModel.Connections.Count - 1].Plates.Find(p => p.OriginalModelId == identificator);

                        if (boltModel.ConnectedParts == null)
                        {
                            boltModel.ConnectedParts = new List<ReferenceElement>();
                        }

                        boltModel.ConnectedParts.Add(new ReferenceElement(pl));
                    }
                    else
                    {
                        // Non-plate parts are looked up among the beams of the last connection by
                        // ASId string.
                        var beamData = openModel.Connections[openModel.Connections.Count - 1].Beams.Find(b => b.OriginalModelId == identificator);

                        if (boltModel.ConnectedParts == null)
                        {
                            boltModel.ConnectedParts = new List<ReferenceElement>();
                        }

                        boltModel.ConnectedParts.Add(new ReferenceElement(beamData));
                    }
                }

                // BoltGrids is created when first needed, then this grid is appended to the
                // current connection.
                if (openModel.Connections[openModel.Connections.Count - 1].BoltGrids == null)
                {
                    openModel.Connections[openModel.Connections.Count - 1].BoltGrids = new List<BoltGrid>();
                }

                openModel.Connections[openModel.Connections.Count - 1].BoltGrids.Add(boltModel);
            }
        }

		/// <summary>
		/// Add Anchor to IDEA OpenModel
		/// </summary>
		/// <param name="anchor">Revit Anchor</param>
		public void AddAnchor(OpenModel openModel, AnchorPattern anchor)
		{
			MaterialBoltGrade boltGrade = openModel.MatBoltGrade.Find(bg => bg.Name == anchor.Material);
			if (boltGrade == null)
			{
				boltGrade = new MaterialBoltGrade()
				{
					Name = anchor.Material,
					Id = this.boltGradeId,
					LoadFromLibrary = true
				};
				openModel.MatBoltGrade.Add(boltGrade);
				this.boltGradeId++;
			}

			string boltAssemblyNameFormat = "{0} {1}";

			double diameter = anchor.ScrewDiameter;
			string boltAssemblyName = string.Format(boltAssemblyNameFormat, diameter.ToString("F0"), boltGrade.Name);
			BoltAssembly boltAssemblyModel = openModel.BoltAssembly.Find(
				ba => ba.Diameter == (anchor.ScrewDiameter * 0.001) && ba.Name == boltAssemblyName);
			if (boltAssemblyModel == null)
			{
				boltAssemblyModel = new BoltAssembly()
				{
					Name = boltAssemblyName,
					Diameter = anchor.ScrewDiameter * 0.001,
					HeadDiameter = 0.001 * (anchor.BoltHeadDiameter > 0 ? anchor.BoltHeadDiameter : anchor.MaxTopDiameter),
					DiagonalHeadDiameter = 0.001 * (anchor.BoltHeadDiameter > 0 ? anchor.BoltHeadDiameter : anchor.MaxTopDiameter),
					HeadHeight = 0.001 * (anchor.BoltHeadHeight > 0 ? anchor.BoltHeadHeight : anchor.ScrewDiameter),
					Borehole = 0.001 * (anchor.ScrewDiameter + anchor.HoleTolerance),
					TensileStressArea = Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess.AstorJointsCalculation.Instance.getBoltTensileStressArea(anchor.ScrewBoltType.ToString(), anchor.ScrewDiameter, true),
					NutThickness = 0.001 * (anchor.NutHeight > 0 ? anchor.NutHeight : anchor.MaxTopDiameter),
					BoltGrade = new ReferenceElement(boltGrade)
				};

				if (boltAssemblyModel.Diameter.IsGreater(boltAssemblyModel.HeadDiameter))
				{
					boltAssemblyModel.HeadDiameter = boltAssemblyModel.Diameter * 1.25;
				}

				if (boltAssemblyModel.HeadDiameter.IsEqual(boltAssemblyModel.Diameter))
				{
					boltAssemblyModel.HeadDiameter *= 1.25;
				}

				if (boltAssemblyModel.HeadDiameter.IsGreaterOrEqual(boltAssemblyModel.DiagonalHeadDiameter))
				{
					boltAssemblyModel.DiagonalHeadDiameter = boltAssemblyModel.HeadDiameter * 1.25;
				}

				openModel.AddObject(boltAssemblyModel);
			}

			// Anchors go through the same grade and assembly reuse as bolts but become AnchorGrid
			// objects with their own id counter.
			AnchorGrid anchorModel = new AnchorGrid() { Id = this.anchorId++, ConnectedParts = new List<ReferenceElement>(),
				Length = anchor.ScrewLength * 0.001, BoltAssembly = new ReferenceElement(boltAssemblyModel) };

			Point3d origin;
			Vector3d axisX, axisY, axisZ;

			anchor.CS.GetCoordSystem(out origin, out axisX, out axisY, out axisZ);
			// Y and Z are reversed while X is kept, which turns the frame 180° about X and keeps
			// it right-handed: a Z axis of (0,0,1) becomes (0,0,-1).
			axisY = axisY.Negate();
			axisZ = axisZ.Negate();

			anchorModel.Origin = new Point3D { X = origin.x * 0.001, Y = origin.y * 0.001, Z = origin.z * 0.001 };
			anchorModel.AxisX = new Vector3D { X = axisX.x, Y = axisX.y, Z = axisX.z };
			anchorModel.AxisY = new Vector3D { X = axisY.x, Y = axisY.y, Z = axisY.z };
			anchorModel.AxisZ = new Vector3D { X = axisZ.x, Y = axisZ.y, Z = axisZ.z };
			Point3d[] pointsConstant;
			anchor.GetMidpoints(out pointsConstant);
			foreach (var item in pointsConstant)
			{
				if (anchorModel.Positions == null)
				{
					anchorModel.Positions = new List<Point3D>();
				}

				anchorModel.Positions.Add(new Point3D { X = item.x * 0.001, Y = item.y * 0.001, Z = item.z * 0.001 });
			}

            // Parts connected to the anchor are linked with the same id format as in AddBolt.
            anchor.GetConnectedObjects(out IEnumerable<ObjectId> connObjects, anchor.AssemblyLocation);

            foreach (var connObject in connObjects.ToArray())
            {
                FilerObject tempObj = FilerObject.GetFilerObjectByHandle(connObject.Handle);

                long asid = tempObj.ASId;
                string identificator = asid.ToString();
                var plate = tempObj as Plate;

                if (plate != null)
                {
                    asid = plate.ASId;
                    identificator = asid.ToString() + plate.Handle;
                    var pl = openModel.Connections[openModel.Connections.Count - 1].Plates.Find(p => p.OriginalModelId == identificator);

                    if (anchorModel.ConnectedParts == null)
                    {
                        anchorModel.ConnectedParts = new List<ReferenceElement>();
                    }

                    anchorModel.ConnectedParts.Add(new ReferenceElement(pl));
                }
                else
                {
                    var beamData = openModel.Connections[openModel.Connections.Count - 1].Beams.Find(b => b.OriginalModelId == identificator);

                    if (anchorModel.ConnectedParts == null)
                    {
                        anchorModel.ConnectedParts = new List<ReferenceElement>();
                    }

                    anchorModel.ConnectedParts.Add(new ReferenceElement(beamData));
                }
            }


            // A footing is found through the construction object that drives the anchor; if
            // several drivers are isolated footings, the last one wins.
            FootingIsolated foundation = null;
            if (anchor.HasDrivingPassiveConstructionObject)
            {
                var footingIso = anchor.DrivingPassiveConstructionObject as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject;
                if (footingIso != null)
                {
                    foreach (ObjectId item in footingIso.Drivers)
                    {
                        FilerObject tempObj = DatabaseManager.Open(item);
                        if (tempObj.Type() == FilerObject.eObjectType.kFootingIsolated)
                        {
                            foundation = tempObj as FootingIsolated;
                        }
                    }
                }
            }

            if (foundation != null)
            {
                // The footing's material is looked up as concrete; if nothing is found, the raw
                // material name is written instead.
                var materialSyneLin = this.GetConceteMaterial(openModel, foundation.Material);

                // The concrete block takes the footing's thickness, length and width, each scaled
                // by 0.001.
                anchorModel.ConcreteBlock = new ConcreteBlock
                {
                    Material = materialSyneLin?.Name ?? foundation.Material,
                    Height = foundation.Thickness * 0.001,
                    Lenght = foundation.Length * 0.001,
                    Width = foundation.Width * 0.001
                };
            }

            // AnchorGrids is created when first needed, then the grid is appended to the current
            // connection.
            if (openModel.Connections[openModel.Connections.Count - 1].AnchorGrids == null)
            {
                openModel.Connections[openModel.Connections.Count - 1].AnchorGrids = new List<AnchorGrid>();
            }

            openModel.Connections[openModel.Connections.Count - 1].AnchorGrids.Add(anchorModel);
        }

		/// <summary>
		/// Translate beam to Open Model
		/// </summary>
		/// <param name="openModel">OpenModel</param>
		/// <param name="beam"></param>
		/// <param name="connection">Connection nose</param>
		/// <param name="selection"></param>
		/// <param name="isAdded"></param>
		public void AddBeam(OpenModel openModel, Beam beam, ConnectionPoint connection, SelectionDescriptorRevit selection, bool isAdded = false)
		{
			// Beams with the same run name and material share one cross section, created only the
			// first time the combination appears.
			CSSRevitParameter css = this.RevitToIOM_CSS2(ref openModel, beam);
            ProfileType profile = ProfilesManager.GetProfileType(new ProfileName(beam.ProfName));
            // The member id comes from the beam's ASId, so the same beam always gets the same id,
            // and the polyline, segment and element reuse it.
            var member = new Member1D()
			{
				Id = this.ConversionMemberIdTable.GetPointId($"{beam.ASId}")
			};
			string memberName = $"B{member.Id}";

			PolyLine3D polyLine3D = new PolyLine3D()
			{
				Id = member.Id
			};

			LineSegment3D line = new LineSegment3D()
			{
				Id = member.Id
			};

			// Filter revit elements in connection
			Autodesk.Revit.DB.Element revitElement = null;
			// The Revit element paired with this steel beam is found by ASId; if several entries
			// match, the last one is used.
			foreach (var selected in selection.SelectedRevitBeams)
			{
				if (selected.Item2 == beam.ASId)
				{
					revitElement = selected.Item3;
				}
			}

			Point3d pointAS1AA = null;
			Point3d pointAS2AA = null;

			// we need get details of end points of the beam from analytical model
			// find out if revitElement is a beam
			if (revitElement is Autodesk.Revit.DB.FamilyInstance familyInstance)
			{
				// Only family instances are asked for an analytical model, whose curve gives the
				// beam's analytical end points.
				AnalyticalModel analytical = familyInstance?.GetAnalyticalModel();
				// in some cases headed studs may be found here and in this case analyticalModel is null.
				// such beams are not translated since they are useless for us because no IDEA object can be created
				if (analytical != null)
				{
					// Each analytical end point is divided by unIn and then by 0.001, putting it
					// in the same units as the steel points for the distance tests below.
					var curve = analytical.GetCurve();
					if (curve != null)
					{
						var start1 = curve.GetEndPoint(0);
						pointAS1AA = new Point3d()
						{
							x = start1.X / unIn / 0.001, 
							y = start1.Y / unIn / 0.001,
							z = start1.Z / unIn / 0.001
						};
						var end1 = curve.GetEndPoint(1);
						pointAS2AA = new Point3d()
						{
							x = end1.X / unIn / 0.001,
							y = end1.Y / unIn / 0.001,
							z = end1.Z / unIn / 0.001
						};
					}
				}
			}

			// get CS for the beam
			beam.CS.GetCoordSystem(out Point3d originRefAxisAA, out var xAxisRefAxisAA,
				out var yAxisRefAxisAA, out var zAxisRefAxisAA);
			Point3d pnt1AS = beam.GetPointAtStart();
			Point3d pnt2AS = beam.GetPointAtEnd();

			// The steel end points are always used, in an order chosen from the analytical curve:
			// they keep start/end order when there is no analytical curve or when start lies
			// nearer the curve start and end nearer the curve end, and are swapped otherwise. With
			// the curve from (0,0,0) to (5000,0,0) and the steel start at 5000, the nodes are
			// swapped.
			if ((pointAS1AA == null || pointAS2AA == null) || (pointAS1AA.DistanceTo(pnt1AS) < pointAS2AA.DistanceTo(pnt1AS) && pointAS1AA.DistanceTo(pnt2AS) > pointAS2AA.DistanceTo(pnt2AS)))
			{
				pointAS1AA = pnt1AS;
				pointAS2AA = pnt2AS;
			}
			else
			{
				pointAS1AA = pnt2AS;
				pointAS2AA = pnt1AS;
			}

			Point3d titTemp = beam.GetPointAtEnd();
			titTemp = beam.GetPointAtStart();

			// Polyline and segment share the member id, so a beam translated again adds no
			// duplicates.
			if (!openModel.PolyLine3D.Exists(p => p.Id == polyLine3D.Id))
			{
				openModel.PolyLine3D.Add(polyLine3D);
			}

			if (!openModel.LineSegment3D.Exists(l => l.Id == polyLine3D.Id))
			{
				openModel.LineSegment3D.Add(line);
			}

			// Equal end points from different beams resolve to the same node, which joins the
			// beams at shared ends.
			var node1 = this.AddNodeToOpenModel2(pointAS1AA, openModel);
			var node2 = this.AddNodeToOpenModel2(pointAS2AA, openModel);
			line.StartPoint = new ReferenceElement(node1);
			line.EndPoint = new ReferenceElement(node2);
			polyLine3D.Segments.Add(new ReferenceElement(line));

			Element1D element = new Element1D()
			{
				Id = member.Id,
				Name = "E" + memberName,
				Segment = new ReferenceElement(line)
			};


			// calculate eccentricity 3AA+ part>(13)
            Point3D startP = new Point3D();
            // The connection node's coordinates are found by id; if it is missing, startP stays at
            // the origin.
            foreach (var node in openModel.Point3D)
            {
                if (node.Id == connection.Node.Id)
                {
                    startP = node;
                }
            }

            // The node is scaled back by 1/0.001 so its distances can be compared with the beam's
            // end points and profile sizes.
            Point3d refLinePoint = new Point3d(startP.X / 0.001, startP.Y / 0.001, startP.Z / 0.001);

			double lenAS1 = (beam.GetPointAtStart() - refLinePoint).GetLength();
			double lenAS2 = (beam.GetPointAtEnd() - refLinePoint).GetLength();

			double Lambda = profile.GetGeometricalData(ProfileType.eCommonData.kWidth);
			double LambdaPart1 = profile.GetGeometricalData(ProfileType.eCommonData.kHeight);

			bool isContinuous = false;
			// A beam counts as continuous through the joint when both ends are more than three
			// times the profile width and three times its height from the node: width 200 and
			// height 400 need both distances above 1200.
			if (lenAS1 > 3 * Lambda && lenAS1 > 3 * LambdaPart1 && lenAS2 > 3 * Lambda && lenAS2 > 3 * LambdaPart1)
			{
				isContinuous = true;
			}

			// Beam offsets are scaled; the offset's x goes to the Y eccentricities and its y to
			// the Z eccentricities, at both ends.
			Vector2d refOffsetAS = 0.001 * beam.Offsets;
			if (!refOffsetAS.GetLength().IsZero())
			{
				element.EccentricityBeginY = refOffsetAS.x;
				element.EccentricityEndY = refOffsetAS.x;
				element.EccentricityBeginZ = refOffsetAS.y;
				element.EccentricityEndZ = refOffsetAS.y;
			}

			element.CrossSectionBegin = new ReferenceElement(css.CrossSectionParameter);
			element.CrossSectionEnd = new ReferenceElement(css.CrossSectionParameter);

			// The beam's rotation angle is copied unchanged.
			element.RotationRx = beam.Angle;

			// mirrorLACS becomes -1 when the local axes are flipped below, and the Y eccentricity
			// and the later reference offset then change sign with it.
			int mirrorLACS = 1;
			LocationCurve locationCurve = (revitElement as FamilyInstance)?.Location as LocationCurve;
			if (locationCurve != null)
			{
				if (locationCurve.Curve is AaDb.Line locationLine)
				{
					// The steel coordinate system is compared with the Revit location line
					// direction to see whether the two models run the beam in opposite directions.
					if (!xAxisRefAxisAA.IsEqualTo(new Vector3d() { x = locationLine.Direction.X, y = locationLine.Direction.Y, z = locationLine.Direction.Z }))
					{
						// For symmetric profiles the local X and Y axes are reversed and the Y
						// eccentricities mirrored, keeping the node order.
						if (profile.IsSymmetric)
						{
							xAxisRefAxisAA = xAxisRefAxisAA.Negate();
							yAxisRefAxisAA = yAxisRefAxisAA.Negate();
							mirrorLACS = -1;
							element.EccentricityBeginY *= mirrorLACS;
							element.EccentricityEndY *= mirrorLACS;
						}
						else
						{
							Point3D tempNode = new Point3D();
							tempNode.X = node2.X;
							tempNode.Y = node2.Y;
							tempNode.Z = node2.Z;
							// For non-symmetric profiles the segment's start and end nodes are
							// swapped instead of the axes.
							line.StartPoint = new ReferenceElement(node2);
							line.EndPoint = new ReferenceElement(node1);
						}
					}
				}
			}

			// AStartPoint is the unit direction from the segment's current start node to its end
			// node.
			Vector3d AStartPoint;
			if (line.StartPoint.Id == node1.Id)
			{
				AStartPoint = (new Point3d(node2.X, node2.Y, node2.Z) - new Point3d(node1.X, node1.Y, node1.Z)).Normalize();
			}
			else
			{
				AStartPoint = (new Point3d(node1.X, node1.Y, node1.Z) - new Point3d(node2.X, node2.Y, node2.Z)).Normalize();
			}

			// If the local X axis does not point from start to end, the nodes are swapped once
			// more: with X along (1,0,0) and a start node at x = 5 and end at x = 0, start and end
			// trade places.
			if (!xAxisRefAxisAA.Normalize().IsEqualTo(AStartPoint)) // Beam.refLinePoint is not at the end of beam and AISC beams are not symetrical
			{
				if (line.StartPoint.Id == node1.Id)
				{
					line.StartPoint = new ReferenceElement(node2);
					line.EndPoint = new ReferenceElement(node1);
				}
				else
				{
					line.StartPoint = new ReferenceElement(node1);
					line.EndPoint = new ReferenceElement(node2);
				}

			}

			// The segment's local axes are the possibly flipped steel axes, copied unscaled.
			line.LocalCoordinateSystem = new CoordSystemByVector() { VecX = new Vector3D() { X = xAxisRefAxisAA.x, Y = xAxisRefAxisAA.y, Z = xAxisRefAxisAA.z }, VecY = new Vector3D() { X = yAxisRefAxisAA.x, Y = yAxisRefAxisAA.y, Z = yAxisRefAxisAA.z }, VecZ = new Vector3D() { X = zAxisRefAxisAA.x, Y = zAxisRefAxisAA.y, Z = zAxisRefAxisAA.z } };
			xAxisRefAxisAA.Dispose();
			yAxisRefAxisAA.Dispose();
			zAxisRefAxisAA.Dispose();

			// Beam.refAxis not in cog 
			// and check if 3d LACS vector is other direction that StartPoint and EndPoint coordinate

			profile.GetRefOffset(beam.RefAxis, out var refOffset);
			// A non-zero reference offset means the beam's reference axis is not at the profile
			// centroid, so the offset is added to the eccentricities.
			if (!refOffset.GetLength().IsZero())
			{
				// The offset sign is -1 unless the cross section is mirrored, and X also follows
				// mirrorLACS.
				int mirror = -1;
				if(beam.IsCrossSectionMirrored == true)
					mirror = 1;
				double x = 0.001 * refOffset.x * mirror * mirrorLACS;
				double y = 0.001 * refOffset.y * mirror;
          
                CrossSectionParameter item = css.CrossSectionParameter as CrossSectionParameter;
				if (item != null && item.CrossSectionType == CrossSectionType.IProfileWelded)
				{
					x += x * 0.5 * mirror;
					y += y * 0.5 * mirror;

					var parameter = item.Parameters.Find(arg => arg.Name == "tf");
					if (parameter is ParameterDouble tf)
					{
						x += tf.Value / 8;
						y += tf.Value / 8;
					}
                }

				CrossSectionParameter witem = css.CrossSectionParameter as CrossSectionParameter;
				// For mirrored U profiles x grows by half (0.1 becomes 0.15) and y changes sign.
				if (witem != null && witem.CrossSectionType == CrossSectionType.UProfile && mirror > 0)
				{
					x += x * 0.5 * mirror;
					y *= -1 * mirror;
				}
				
				// The reference offset is added to the offset eccentricities already set from
				// beam.Offsets.
				element.EccentricityBeginY += x;
				element.EccentricityEndY += x;
				element.EccentricityBeginZ += y;
				element.EccentricityEndZ += y;
			}

			element.CrossSectionBegin = new ReferenceElement(css.CrossSectionParameter);
			element.CrossSectionEnd = new ReferenceElement(css.CrossSectionParameter);


			// Element and member are added once per id, and the member always receives a reference
			// to this element.
			if (openModel.Element1D.Exists(elm => elm.Id == element.Id) == false)
			{
				openModel.Element1D.Add(element);
			}

			member.Elements1D.Add(new ReferenceElement(element));

			if (openModel.Member1D.Exists(mb1 => mb1.Id == element.Id) == false)
			{
				openModel.Member1D.Add(member);
			}


            // Only beams belonging to the connection are registered as connected members, with the
            // continuity flag found above.
            if( connection != null) // if Beam is additional than this is null
            {
                var connectedMember = new Op.Connection.ConnectedMember()
                {
                    Id = member.Id,
                    MemberId = new ReferenceElement(member),
                    IsContinuous = isContinuous
                };

                connection.ConnectedMembers.Add(connectedMember);
            }

			// BeamData ties the connection's beam to the member by shared id and keeps the ASId
			// string that bolts, anchors and cut records use to find it.
			var beamPlugIn = new BeamData()
			{
				Id = member.Id,
				OriginalModelId = beam.ASId.ToString(),
				IsAdded = isAdded,
				MirrorY = false,
				RefLineInCenterOfGravity = true,
				AutoAddCutByWorkplane = true,
			};

			// A connection is created if none exists, so the beam always goes into the last
			// connection.
			if (openModel.Connections.Count == 0)
			{
				openModel.Connections.Add(new ConnectionData());
			}

			if (openModel.Connections[openModel.Connections.Count - 1].Beams == null)
			{
				openModel.Connections[openModel.Connections.Count - 1].Beams = new List<BeamData>();
			}

			openModel.Connections[openModel.Connections.Count - 1].Beams.Add(beamPlugIn);


			// cuts

			var features = beam.GetFeatures(true);
			// Notches at the joint end are gathered here and later handed to connectionDescriptor
			// for AddCutBeamByBeams.
			var beamMultiContourNotches = new List<BeamMultiContourNotch>();

			// The steel start and end are read again, without the swaps applied above, so end
			// selection uses the beam's own start/end meaning.
			pointAS1AA = beam.GetPointAtStart();
			pointAS2AA = beam.GetPointAtEnd();

			// The connection node is converted back by 1/0.001 so distances are measured in
			// steel-model units.
			Point3d pointRefLine = new Point3d(0, 0, 0);
			foreach (var pointItem in openModel.Point3D)
			{
				if (pointItem.Id == connection.Node.Id)
				{
					pointRefLine = new Point3d(pointItem.X / 0.001, pointItem.Y / 0.001, pointItem.Z / 0.001);
					break;
				}
			}

			double lenAS2P = pointRefLine.DistanceTo(pointAS2AA);
			double lenAS1P = pointRefLine.DistanceTo(pointAS1AA);
			Beam.eEnd beamEnd;
			// The joint end is the end nearer the node: with the node at 0, start at 100 and end
			// at 3000, the start (kBegin) is chosen.
			if (lenAS2P.IsGreater(lenAS1P))
			{
				beamEnd = Beam.eEnd.kBegin;
			}
			else
			{
				beamEnd = Beam.eEnd.kEnd;
			}

			foreach (var featureID in features)
			{
				FilerObject item = FilerObject.GetFilerObjectByHandle(featureID.Handle);
				// process here the notch of the beam 

				if (item != null && item.IsKindOf(FilerObject.eObjectType.kBeamMultiContourNotch))
				{
					BeamMultiContourNotch feature = item as BeamMultiContourNotch;
					// Get WorkPlane
					Point3d tempPoint;
					Vector3d dirX;
					Vector3d dirY;
					Vector3d dirZ;
					// The notch's coordinate system origin is taken as its position.
					feature.CS.GetCoordSystem(out tempPoint, out dirX, out dirY, out dirZ);
					// Notches farther from the node than half the diagonal of the connection
					// elements' combined bounding box are ignored; when ConnectionElements is null
					// the limit is 0, so any notch away from the node is skipped.
					double len = pointRefLine.DistanceTo(tempPoint);
					double maxDistance = GetMaxNotchDistance(selection);

					if (len > maxDistance)
					{
						continue;
					}

					// Check that the contract is closer to the right end of bar
					double lenAS2F = tempPoint.DistanceTo(pointAS2AA);
					// A notch is kept only when it lies at the same end of the beam as the joint.
					double lenAS1F = tempPoint.DistanceTo(pointAS1AA);
					Beam.eEnd end;
					if (lenAS2F.IsGreater(lenAS1F))
					{
						end = Beam.eEnd.kBegin;
					}
					else
					{
						end = Beam.eEnd.kEnd;
					}

					if (beamEnd == end)
					{
						beamMultiContourNotches.Add(feature);
					}
				}

				// Shortenings at the joint end become cut planes on this beam's BeamData; those at
				// the far end are ignored.
				if ((item != null && item.IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kBeamShortening)))
				{
					BeamShortening feature = item as BeamShortening;
					if (beamEnd == feature.End)
					{
						AddCut(beamPlugIn, feature);
					}
				}
			}

			// Notches are stored under the beam's ASId and the beam itself is recorded, which
			// AddCutBeamByBeam needs for matching.
			if (beamMultiContourNotches.Count > 0)
			{
				connectionDescriptor.BeamMultiContourNotches.Add(beam.ASId, beamMultiContourNotches);
			}
			connectionDescriptor.Beams.Add(beam);
		}

		/// <summary>
		/// Returns half the diagonal of the box enclosing all connection elements, turned from the
		/// Revit API's feet to millimetres by 304.8.
		/// </summary>
		private static double GetMaxNotchDistance(SelectionDescriptorRevit selection)
		{
			double result = 0;
			if (selection.ConnectionElements != null)
			{
				// Each element's geometry bounding box is read with default geometry options.
				IEnumerable<BoundingBoxXYZ> boundingBoxes = selection.ConnectionElements.Select(s => s.get_Geometry(new Options()).GetBoundingBox());

				// The enclosing box takes the largest max and smallest min on each axis. A
				// non-null but empty list makes Max throw, since LINQ cannot take the maximum of
				// an empty sequence.
				XYZ maxPoint = new XYZ(boundingBoxes.Select(s => s.Max).Select(s => s.X).Max(), boundingBoxes.Select(s => s.Max).Select(s => s.Y).Max(), boundingBoxes.Select(s => s.Max).Select(s => s.Z).Max());
				XYZ minPoint = new XYZ(boundingBoxes.Select(s => s.Min).Select(s => s.X).Min(), boundingBoxes.Select(s => s.Min).Select(s => s.Y).Min(), boundingBoxes.Select(s => s.Min).Select(s => s.Z).Min());

				// A box from (0,0,0) to (1,2,2) feet has a diagonal of 3 feet, 914.4 mm, so the
				// result is 457.2.
				result = maxPoint.DistanceTo(minPoint) * 304.8 / 2;
			}

			return result;
		}

        /// <summary>
        /// Translates an extra beam found among connected objects: no Revit element, analytical
        /// curve, continuity test or notch search; nodes run from the steel end to the start and
        /// only shortenings become cuts.
        /// </summary>
        public void AddAddedBeam(OpenModel openModel, Autodesk.AdvanceSteel.Modelling.Beam beam, ConnectionPoint connection)
        {
            CSSRevitParameter css = this.RevitToIOM_CSS2(ref openModel, beam);
            ProfileType profile = ProfilesManager.GetProfileType(new ProfileName(beam.ProfName));
            var member = new Member1D()
            {
                Id = this.ConversionMemberIdTable.GetPointId($"{beam.ASId}")
            };
            string memberName = $"B{member.Id}";

            PolyLine3D polyLine3D = new PolyLine3D()
            {
                Id = member.Id
            };

            LineSegment3D line = new LineSegment3D()
            {
                Id = member.Id
            };

            // Polyline and segment are added without the existence checks that AddBeam makes.
            openModel.PolyLine3D.Add(polyLine3D);
            openModel.LineSegment3D.Add(line);

            Point3d pointAS1AA = null;
            Point3d pointAS2AA = null;

            // The first node is the steel end point and the second the start point, the reverse of
            // the steel start/end order.
            pointAS1AA = beam.GetPointAtEnd();
            pointAS2AA = beam.GetPointAtStart();

            var node1 = this.AddNodeToOpenModel2(pointAS1AA, openModel);
            var node2 = this.AddNodeToOpenModel2(pointAS2AA, openModel);
            line.StartPoint = new ReferenceElement(node1);
            line.EndPoint = new ReferenceElement(node2);
            polyLine3D.Segments.Add(new ReferenceElement(line));

            Element1D element = new Element1D()
            {
                Id = member.Id,
                Name = "E" + memberName,
                Segment = new ReferenceElement(line)
            };


 
            // Beam offsets are scaled and mapped to the Y and Z eccentricities as in AddBeam.
            Vector2d refOffsetAS = 0.001 * beam.Offsets;
            if (!refOffsetAS.GetLength().IsZero())
            {
                element.EccentricityBeginY = refOffsetAS.x;
                element.EccentricityEndY = refOffsetAS.x;
                element.EccentricityBeginZ = refOffsetAS.y;
                element.EccentricityEndZ = refOffsetAS.y;
            }

            element.CrossSectionBegin = new ReferenceElement(css.CrossSectionParameter);
            element.CrossSectionEnd = new ReferenceElement(css.CrossSectionParameter);

          
            // Beam.refAxis not in cog 
            // and check if 3d LACS vector is other direction that StartPoint and EndPoint coordinate

            profile.GetRefOffset(beam.RefAxis, out var refOffset);
            // A non-zero reference offset replaces the eccentricities with the negated offset: an
            // offset of (50,-100) gives Y = -0.05 and Z = 0.1.
            if (!refOffset.GetLength().IsZero())
            {
                var x = 0.001 * refOffset.x * -1;
                var y = 0.001 * refOffset.y * -1;
                element.EccentricityBeginY = x;
                element.EccentricityEndY = x;
                element.EccentricityBeginZ = y;
                element.EccentricityEndZ = y;
            }

            refOffset.Dispose();

            // get CS 

            beam.CS.GetCoordSystem(out Point3d refPointAA, out var vDir, out var vNorm, out var vRev);

            // Rotation is copied, and the local axes are taken straight from the beam's coordinate
            // system, with no flip or mirror.
            element.RotationRx = beam.Angle;
            line.LocalCoordinateSystem = new CoordSystemByVector() { VecX = new Vector3D() { X = vDir.x, Y = vDir.y, Z = vDir.z }, VecY = new Vector3D() { X = vNorm.x, Y = vNorm.y, Z = vNorm.z }, VecZ = new Vector3D() { X = vRev.x, Y = vRev.y, Z = vRev.z } };  // !!!! PrideZa:  Segment3D.LocalCoordinateSystem structure :Direction of the bar refers to the Z-axis , Normal to the bar refers to the Y.axis 
            vDir.Dispose();
            vNorm.Dispose();
            vRev.Dispose();


            element.CrossSectionBegin = new ReferenceElement(css.CrossSectionParameter);
            element.CrossSectionEnd = new ReferenceElement(css.CrossSectionParameter);

            // Element and member are added unconditionally, and the BeamData is marked as added
            // with a reference to its member.
            openModel.Element1D.Add(element);
            member.Elements1D.Add(new ReferenceElement(element));
            openModel.Member1D.Add(member);

            var beamPlugIn = new BeamData()
            {
                Id = member.Id,
                OriginalModelId = beam.ASId.ToString(),
                IsAdded = true,
                AddedMember = new ReferenceElement(member),
                RefLineInCenterOfGravity = true,
                MirrorY = false,
                AutoAddCutByWorkplane = true,
            };

            if (openModel.Connections.Count == 0)
            {
                openModel.Connections.Add(new ConnectionData());
            }

            if (openModel.Connections[openModel.Connections.Count - 1].Beams == null)
            {
                openModel.Connections[openModel.Connections.Count - 1].Beams = new List<BeamData>();
            }

            openModel.Connections[openModel.Connections.Count - 1].Beams.Add(beamPlugIn);


            // cuts

            var features = beam.GetFeatures(true);

            // Every shortening becomes a cut, whichever end it sits at.
            foreach (var featureID in features)
            {
                var item = FilerObject.GetFilerObjectByHandle(featureID.Handle);

                if (item != null && item.IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kBeamShortening))
                {
                    BeamShortening feature = item as BeamShortening;
                    AddCut(beamPlugIn, feature);
                }
            }
        }

		/// <summary>
		/// Get cross section for the beam, if exist take it from the dictionary
		/// </summary>
		/// <param name="openStructModel">IDEA  model</param>
		/// <param name="beam">Beam</param>
		/// <returns>Cross section with the beam</returns>
		public CSSRevitParameter RevitToIOM_CSS2(ref OpenModel openStructModel, Beam beam)
		{
			string profileName = beam.ProfName;
			string materialName = beam.Material;
			// The profile's run name, not the raw profile name, is part of the cache key.
			string runName = ProfilesManager.GetProfileType(new ProfileName(profileName)).RunName;

			// The key is the run name followed by the material name, so "HEA200" and "S355" give
			// "HEA200S355"; beams with both the same share one cross section object.
			if (dictCrossSectionParameter.ContainsKey(runName + materialName))
			{
				dictCrossSectionParameter.TryGetValue(runName + materialName, out CSSRevitParameter existing);
				return existing;
			}

			// The first beam with a new key creates the cross section, adds it to the model and
			// caches it, so each section is added to CrossSection only once per model.
			var css = new CSSRevitParameter() { Beam = beam };
			css.CrossSectionParameter = GetCrossSection(openStructModel, beam);
			openStructModel.CrossSection.Add(css.CrossSectionParameter);
			dictCrossSectionParameter.Add(runName + materialName, css);
			return css;
		}

		/// <summary>
		/// Find material in the steel database
		/// </summary>
		/// <param name="matName">Material key</param>
		/// <returns>Database material or null</returns>
		public AaDataObjects.AstorBase.Material GetRevitMaterial2(string matName)
		{
			// The steel database is queried for a material whose Key equals the name; the first
			// match is returned, or null when none exists.
			return ASRepository.RepositoryFactory.GetRepository<AaDataObjects.AstorBase.Material>(ASRepository.eDatabase.kAstorBase, -1)
				.Select(new ASRepository.Criteria.SelByPropValue<AaDataObjects.AstorBase.Material, string>("Key", matName))
				.FirstOrDefault();
		}

		/// <summary>
		/// Get IOM material for the beam material
		/// </summary>
		/// <param name="openStructModel">IDEA  model</param>
		/// <param name="beamMaterial">Name of the beam material</param>
		/// <returns>IOM material</returns>
		protected Op.Material.Material GetMaterial2(OpenModel openStructModel, string beamMaterial)
		{
			AaDataObjects.AstorBase.Material matR = GetRevitMaterial2(beamMaterial);
			// Names unknown to the database get a default steel material created once and cached
			// under the raw name.
			if (matR == null)
			{
				if (!dictMaterial.TryGetValue(beamMaterial, out Op.Material.Material defaultMaterial))
				{
					defaultMaterial = AddSteelMaterialToIOM(openStructModel, beamMaterial);
					dictMaterial.Add(beamMaterial, defaultMaterial);
				}

				return defaultMaterial;
			}

			// Known materials are cached under their RunName: an existing steel material with that
			// name is preferred, then a concrete one, and only otherwise is a new one made.
			if (!dictMaterial.TryGetValue(matR.RunName, out Op.Material.Material material))
			{
				Op.Material.Material found = openStructModel.MatSteel.Find(c => c.Name == matR.RunName);
				if (found == null)
				{
					found = openStructModel.MatConcrete.Find(c => c.Name == matR.RunName);
				}

				material = found;
				if (material == null)
				{
					material = AddSteelMaterialToIOM(openStructModel, matR);
					// A newly created material is also recorded as a nonconformity under the
					// beam's material name.
					AddCssNonconformity(new Guid("3185EE19-CF1B-4A5A-BE63-19F420C18B16"), beamMaterial);
				}

				dictMaterial.Add(matR.RunName, material);
			}

			return material;
		}

		private MatSteel AddMaterialToIOM2(OpenModel openStructModel, AaDataObjects.AstorBase.Material materialRevit)
		{
			// Starts as an Ec2 steel, which stays in place for country codes not listed in the
			// switch, with fu and fy unset.
			MatSteel matOM = new MatSteelEc2();
			double youngsMod = 0;
			double fu = 0;
			double fy = 0;
			double unitMass = 0;

			// Missing database values fall back to defaults: E to 210 and Fu to 430, each times
			// 1e6, Fy to 275 times 1e6, and unit mass to 7850 unless the weight is positive, in
			// which case it is multiplied by 1e9.
			youngsMod = materialRevit.E.GetValueOrDefault(210) * 1e6;
			fu = (materialRevit.Fu.HasValue ? materialRevit.Fu.Value : 430) * 1e6;
			fy = (materialRevit.Fy.HasValue ? materialRevit.Fy.Value : 275) * 1e6;
			unitMass = (materialRevit.weight.HasValue && materialRevit.weight > 0) ? materialRevit.weight.Value * 1e9 : 7850;

			switch (countryCode)
			{
				case CountryCode.ECEN:
					matOM = new MatSteelEc2() { fu = fu, fy = fy, fu40 = fu, fy40 = fy };
					break;
				case CountryCode.American:
					matOM = new MatSteelAISC() { fu = fu, fy = fy };
					break;
				case CountryCode.Canada:
					matOM = new MatSteelCISC() { fu = fu, fy = fy };
					break;
			}

			if (matOM != null)
			{
				// The sequential id is replaced by the table's id for the name whenever
				// TableMaterials is set.
				matOM.Id = this.MaterialId++;
				matOM.Name = materialRevit.RunName;
				if (this.TableMaterials != null)
				{
					matOM.Id = this.TableMaterials.MapId(matOM.Name);
				}

				matOM.Poisson = 0.3;
				matOM.UnitMass = unitMass;
				matOM.E = youngsMod;
				// A zero modulus is replaced by 2.1e11.
				if (DoubleExtension.IsZero(matOM.E))
				{
					matOM.E = 2.1e11;
				}

				// G is E divided by 2.6, which equals E / (2·(1 + 0.3)) for the Poisson ratio set
				// above.
				matOM.G = matOM.E / 2.6;

				// If a material with the same id is already in the model, that one is returned and
				// the new one is dropped.
				MatSteel existing = openStructModel.MatSteel.Find(m => m.Id == matOM.Id);
				if (existing == null)
				{
					openStructModel.MatSteel.Add(matOM);
				}
				else
				{
					matOM = existing;
				}
			}

			return matOM;
		}

		/// <summary>
		/// Get IOM concrete material
		/// </summary>
		/// <param name="openStructModel">IDEA  model</param>
		/// <param name="concreteMaterial">Name of the concrete material</param>
		/// <returns>IOM material</returns>
		protected Op.Material.Material GetConceteMaterial(OpenModel openStructModel, string concreteMaterial)
		{
			// A name unknown to the database is only searched among the model's concrete materials
			// by name; nothing is created and the result may be null.
			AaDataObjects.AstorBase.Material matAS = GetRevitMaterial2(concreteMaterial);
			if (matAS == null)
			{
				return openStructModel.MatConcrete.Find(c => c.Name == concreteMaterial);
			}

			// Database concrete is cached by RunName and reused from the model when present,
			// otherwise created.
			if (!dictMaterial.TryGetValue(matAS.RunName, out Op.Material.Material material))
			{
				material = openStructModel.MatConcrete.Find(c => c.Name == matAS.RunName) ?? AddConcreteMaterialToIOM(openStructModel, matAS);
				dictMaterial.Add(matAS.RunName, material);
			}

			return material;
		}

		private MatConcrete AddConcreteMaterialToIOM(OpenModel openStructModel, AaDataObjects.AstorBase.Material materialAS)
		{
			// Starts as Ec2 concrete, kept for country codes not in the switch.
			MatConcrete matOM = new MatConcreteEc2();
			double youngsMod = 0;
			double unitMass = 0;

			// Uses the same E and unit mass defaults and scaling as the steel builders.
			youngsMod = materialAS.E.GetValueOrDefault(210) * 1e6;
			unitMass = (materialAS.weight.HasValue && materialAS.weight > 0) ? materialAS.weight.Value * 1e9 : 7850;

			switch (countryCode)
			{
				case CountryCode.ECEN:
					matOM = new MatConcreteEc2();
					break;
				case CountryCode.American:
					matOM = new MatConcreteACI();
					break;
				case CountryCode.Canada:
					matOM = new MatConcreteCAN();
					break;
				case CountryCode.Australia:
					matOM = new MatConcreteAUS();
					break;
				case CountryCode.RUS:
					matOM = new MatConcreteRUS();
					break;
				case CountryCode.HKG:
					matOM = new MatConcreteHKG();
					break;
				case CountryCode.India:
					matOM = new MatConcreteIND();
					break;
			}

			if (matOM != null)
			{
				// Id assignment, Poisson ratio, zero-E fallback, G and the reuse of an existing id
				// all follow the steel builder.
				matOM.Id = this.MaterialId++;
				matOM.Name = materialAS.RunName;
				if (this.TableMaterials != null)
				{
					matOM.Id = this.TableMaterials.MapId(matOM.Name);
				}

				matOM.Poisson = 0.3;
				matOM.UnitMass = unitMass;
				matOM.E = youngsMod;
				if (DoubleExtension.IsZero(matOM.E))
				{
					matOM.E = 2.1e11;
				}

				matOM.G = matOM.E / 2.6;

				MatConcrete existing = openStructModel.MatConcrete.Find(m => m.Id == matOM.Id);
				if (existing == null)
				{
					openStructModel.MatConcrete.Add(matOM);
				}
				else
				{
					matOM = existing;
				}
			}

			return matOM;
		}

		/// <summary>
		/// Builds a steel material with fixed default properties for names not found in the
		/// database.
		/// </summary>
		private MatSteel AddSteelMaterialToIOM(OpenModel openStructModel, string materialName)
		{
			MatSteel matOM = new MatSteelEc2();
			double youngsMod = 0;
			double fu = 0;
			double fy = 0;
			double unitMass = 0;

			// These values are in Pa.
			youngsMod = 2.1e11;
			fu = 4.3e8;
			fy = 2.75e8;
			unitMass = 7850;

			// The Ec2 instance passed in is kept only if the country code matches none of the
			// switch cases.
			return FillMatSteel(openStructModel, materialName, matOM, youngsMod, fu, fy, unitMass, 0.3);
		}

		/// <summary>
		/// Builds a steel material from database values, with the same defaults and scaling as
		/// AddMaterialToIOM2.
		/// </summary>
		private MatSteel AddSteelMaterialToIOM(OpenModel openStructModel, AaDataObjects.AstorBase.Material materialRevit)
		{
			MatSteel matOM = new MatSteelEc2();
			double youngsMod = 0;
			double fu = 0;
			double fy = 0;
			double unitMass = 0;

			youngsMod = materialRevit.E.GetValueOrDefault(210) * 1e6;
			fu = (materialRevit.Fu.HasValue ? materialRevit.Fu.Value : 430) * 1e6;
			fy = (materialRevit.Fy.HasValue ? materialRevit.Fy.Value : 275) * 1e6;
			unitMass = (materialRevit.weight.HasValue && materialRevit.weight > 0) ? materialRevit.weight.Value * 1e9 : 7850;

			return FillMatSteel(openStructModel, materialRevit.RunName, matOM, youngsMod, fu, fy, unitMass, 0.3);
		}

		private MatSteel FillMatSteel(OpenModel openStructModel, string materialName, MatSteel matOM, double youngsMod, double fu, double fy, double unitMass, double poisson)
		{
			// The country code picks the steel subclass and copies fu and fy into it; the RUS
			// variant also sets GammaM to 1.03.
			switch (countryCode)
			{
				case CountryCode.ECEN:
					matOM = new MatSteelEc2() { fu = fu, fy = fy, fu40 = fu, fy40 = fy };
					break;
				case CountryCode.American:
					matOM = new MatSteelAISC() { fu = fu, fy = fy };
					break;
				case CountryCode.Canada:
					matOM = new MatSteelCISC() { fu = fu, fy = fy };
					break;
				case CountryCode.Australia:
					matOM = new MatSteelAUS() { fu = fu, fy = fy };
					break;
				case CountryCode.RUS:
					matOM = new MatSteelRUS() { fu = fu, fy = fy, GammaM = 1.03 };
					break;
				case CountryCode.CHN:
					matOM = new MatSteelCHN() { fu = fu, fy = fy };
					break;
				case CountryCode.HKG:
					matOM = new MatSteelHKG() { fu = fu, fy = fy };
					break;
				case CountryCode.India:
					matOM = new MatSteelIND() { fu = fu, fy = fy };
					break;
			}

			// Every material built here is flagged to load its data from the library.
			matOM.LoadFromLibrary = true;

			if (matOM != null)
			{
				// The id rules match the other builders: a sequential id, replaced by the table id
				// for the name when TableMaterials is set.
				matOM.Id = this.MaterialId++;
				matOM.Name = materialName;
				if (this.TableMaterials != null)
				{
					matOM.Id = this.TableMaterials.MapId(matOM.Name);
				}

				matOM.Poisson = poisson;
				matOM.UnitMass = unitMass;
				matOM.E = youngsMod;
				if (DoubleExtension.IsZero(matOM.E))
				{
					matOM.E = 2.1e11;
				}

				// G uses the Poisson ratio passed in: E = 2.1e11 and ν = 0.3 give about 8.08e10.
				matOM.G = matOM.E / (2 * (1 + poisson));

				// When the table maps the name to an id already in the model, the earlier material
				// is returned and this one is discarded, so each id appears once in MatSteel.
				MatSteel existing = openStructModel.MatSteel.Find(m => m.Id == matOM.Id);
				if (existing == null)
				{
					openStructModel.MatSteel.Add(matOM);
				}
				else
				{
					matOM = existing;
				}
			}

			return matOM;
		}

		/// <summary>
		/// Records a nonconformity GUID against an item name, adding a new one-element list the
		/// first time the name appears.
		/// </summary>
		private void AddCssNonconformity(Guid giudNonConf, string item)
		{
			if (NonConformity != null)
			{
				// For a name already present, the GUID is added to its existing list.
				if (NonConformity.TryGetValue(item, out IList<Guid> guids))
				{
					if (guids == null)
					{
						guids = new List<Guid>();
					}

					guids.Add(giudNonConf);
					return;
				}

				NonConformity.Add(item, new List<Guid>() { giudNonConf });
			}
		}

		/// <summary>
		/// Values within the tolerance, or infinities of the same sign, count as equal: 1.0 and
		/// 1.0000000001 match with the default 1e-10, while NaN never matches.
		/// </summary>
		public static bool IsEqual(double leftValue, double rightValue, double tolerance = 1e-10)
		{
			if ((double.IsPositiveInfinity(leftValue) && double.IsPositiveInfinity(rightValue)) || (double.IsNegativeInfinity(leftValue) && double.IsNegativeInfinity(rightValue)))
			{
				return true;
			}

			return Math.Abs(leftValue - rightValue) <= tolerance;
		}

		/// <summary>
		/// Create node, if exist compare by coordinate
		/// </summary>
		/// <param name="point1">Point for compare and create</param>
		/// <param name="openStructModel"></param>
		/// <returns>Node for open model</returns>
		public Op.Geometry3D.Point3D AddNodeToOpenModel2(Point3d point1, Op.OpenModel openStructModel, int pointId = -1)
        {
            // The id key joins the three formatted coordinates with no separator, so (1500, 0,
            // 250.5) gives "15000250.5"; the table is asked for the id even when an existing node
            // is returned below.
            pointId = this.ConversionPointIdTable.GetPointId(
                point1.x.ToString(numberFormat, CultureInfo.InvariantCulture) +
                point1.y.ToString(numberFormat, CultureInfo.InvariantCulture) +
                point1.z.ToString(numberFormat, CultureInfo.InvariantCulture));

            // An existing node matches when every scaled coordinate is within 0.001 of it, so
            // points closer than one steel-model unit per axis share a node.
            Point3D existing = openStructModel.Point3D.Find(c =>
                IsEqual(c.X, point1.x * 0.001, 0.001) &&
                IsEqual(c.Y, point1.y * 0.001, 0.001) &&
                IsEqual(c.Z, point1.z * 0.001, 0.001));
            if (existing != null)
            {
                return existing;
            }

            // New nodes are stored scaled by 0.001, and their name is the id as text.
            Point3D node = new Point3D() { X = point1.x * 0.001, Y = point1.y * 0.001, Z = point1.z * 0.001 };
            node.Id = pointId;
            node.Name = node.Id.ToString();
            openStructModel.Point3D.Add(node);
            return node;
        }

		/// <summary>
		/// Load cases and categories Id Name
		/// </summary>
		public IDictionary<int, Category> LoadCaseCategories
		{
			// Filled by AddLoadCases with the load case subcategories, keyed by integer element
			// id; null until AddLoadCases has run.
			get { return m_loadCasesCategory; }
		}

		private IDictionary<int, Category> m_loadCasesCategory;

		/// <summary>
		/// The LoadNature elements found by the last AddLoadCases call.
		/// </summary>
		public List<LoadNature> LoadNatures
		{
			get { return m_loadNatures; }
		}

		private List<LoadNature> m_loadNatures;


		/// <summary>
		/// Load all the load cases and feed the IDEA model
		/// </summary>
		/// <param name="openStructModel">IDEA  model</param>
		public void AddLoadCases(OpenModel openStructModel)
		{
			// Both collections are rebuilt on every call.
			m_loadNatures = new List<LoadNature>();
			m_loadCasesCategory = new Dictionary<int, Category>();

			// The subcategories of the built-in load case category become the categories that load
			// cases are matched against.
			var myEnum = this.Revit.ActiveUIDocument.Document.Settings.Categories[BuiltInCategory.OST_LoadCases].SubCategories.GetEnumerator();

			myEnum.Reset();

			while (myEnum.MoveNext())
			{
				var category = myEnum.Current as Category;
				if (category != null)
				{
					this.LoadCaseCategories.Add(category.Id.IntegerValue, category);
				}
			}

			// All LoadNature elements in the document are collected into LoadNatures.
			var collecrot = new FilteredElementCollector(this.Revit.ActiveUIDocument.Document);
			IList<AaDb.Element> loadCases = collecrot.OfClass(typeof(LoadNature)).ToElements();

			foreach (var item in loadCases)
			{
				var loadNature = item as LoadNature;
				if (loadNature != null)
				{
					this.LoadNatures.Add(loadNature);
				}
			}

			loadCases =
				new FilteredElementCollector(this.Revit.ActiveUIDocument.Document).OfClass(typeof(AaDb.Structure.LoadCase))
					.ToElements();

			// Load groups are shared per call by subcategory name, so all load cases in one
			// subcategory join one group.
			var loadGroupDict = new Dictionary<string, LoadGroupEC>();

			foreach (var item in loadCases)
			{
				var loadCase = item as AaDb.Structure.LoadCase;
				if (loadCase != null)
				{
					// Every load case is passed the Dead category, so AddLoadCase gives each new
					// case the GeneralEC type.
					LoadCaseCategory loadCaseCategory = LoadCaseCategory.Dead;

					// Only load cases whose subcategory was found above are translated; their
					// Revit integer id becomes the model load case id.
					if (LoadCaseCategories.ContainsKey(loadCase.SubcategoryId.IntegerValue))
					{
						var igc = this.AddLoadCase(
							openStructModel,
							loadGroupDict,
							loadCase.Id.IntegerValue,
							loadCase.Name,
							LoadCaseCategories[loadCase.SubcategoryId.IntegerValue].Name,
							loadCaseCategory);

						// The case is remembered by name and its Revit id kept for reading
						// results.
						this.myLoadCases.Add(loadCase.Name, igc);
						this.loadCaseIds.Add(loadCase.Id);
					}
				}
			}
		}

		/// <summary>
		/// Load one load case
		/// </summary>
		/// <param name="openStructModel">IDEA  model</param>
		/// <returns>New IOM load case</returns>
		private LoadCase AddLoadCase(OpenModel openStructModel, IDictionary<string, LoadGroupEC> lgDict, int id, string lcname, string lgName, LoadCaseCategory natureCategory)
		{
			// A load case with the same id and name already in the model is returned unchanged,
			// with no new group.
			LoadCase loadCase = openStructModel.LoadCase.Find(x => x.Id == id && x.Name == lcname);
			if (loadCase == null)
			{
				//Create a new Load Case
				loadCase = new LoadCase() { Id = id, Name = lcname };

				// The category chooses the case subtype: Dead maps to GeneralEC and every other
				// listed category to LiveEC.
				switch (natureCategory)
				{
					case LoadCaseCategory.Accidental:
						loadCase.Type = LoadCaseSubType.LiveEC;
						break;
					case LoadCaseCategory.Dead:
						loadCase.Type = LoadCaseSubType.GeneralEC;
						break;
					case LoadCaseCategory.Live:
						loadCase.Type = LoadCaseSubType.LiveEC;
						break;
					case LoadCaseCategory.RoofLive:
						loadCase.Type = LoadCaseSubType.LiveEC;
						break;
					case LoadCaseCategory.Seismic:
						loadCase.Type = LoadCaseSubType.LiveEC;
						break;
					case LoadCaseCategory.Snow:
						loadCase.Type = LoadCaseSubType.LiveEC;
						break;
					case LoadCaseCategory.Temperature:
						loadCase.Type = LoadCaseSubType.LiveEC;
						break;
					case LoadCaseCategory.Wind:
						loadCase.Type = LoadCaseSubType.LiveEC;
						break;
				}

				LoadGroupEC loadGroup = null;

				// The first case of a subcategory creates its group, with id one higher than the
				// current group count and fixed partial and combination factors.
				if (!lgDict.ContainsKey(lgName))
				{
					loadGroup =
						new LoadGroupEC()
						{
							Id = openStructModel.LoadGroup.Count + 1,
							Name = lgName,
							GammaQ = 1.5,
							Psi0 = 0.7,
							Psi1 = 0.5,
							Psi2 = 0.3,
							GammaGInf = 1.0,
							GammaGSup = 1.35,
							Dzeta = 0.85
						};
					openStructModel.AddObject(loadGroup);

					lgDict.Add(lgName, loadGroup);
				}
				else
				{
					lgDict.TryGetValue(lgName, out loadGroup);
				}

				// The group type follows the case subtype: GeneralEC gives a basic group and
				// LiveEC a variable one; when several cases share a group, the last new case
				// decides.
				switch (loadCase.Type)
				{
					case LoadCaseSubType.GeneralEC:
						loadGroup.GroupType = LoadGroupType.BasicLoadGroup;
						break;
					case LoadCaseSubType.General:
						loadGroup.GroupType = LoadGroupType.BasicLoadGroup;
						break;
					case LoadCaseSubType.LentghBar:
						loadGroup.GroupType = LoadGroupType.BasicLoadGroup;
						break;
					case LoadCaseSubType.MassAcc:
						loadGroup.GroupType = LoadGroupType.BasicLoadGroup;
						break;
					case LoadCaseSubType.LiveEC:
						loadGroup.GroupType = LoadGroupType.VariableLoadGroup;
						break;
					case LoadCaseSubType.Snow:
						loadGroup.GroupType = LoadGroupType.VariableLoadGroup;
						break;
					case LoadCaseSubType.WineLimEC:
						loadGroup.GroupType = LoadGroupType.VariableLoadGroup;
						break;
					case LoadCaseSubType.AccidentalMass:
						loadGroup.GroupType = LoadGroupType.BasicLoadGroup;
						break;
					case LoadCaseSubType.SeismicGroup1:
						loadGroup.GroupType = LoadGroupType.BasicLoadGroup;
						break;
					case LoadCaseSubType.SeismicGroup2:
						loadGroup.GroupType = LoadGroupType.BasicLoadGroup;
						break;
					case LoadCaseSubType.SeismicGroup3:
						loadGroup.GroupType = LoadGroupType.BasicLoadGroup;
						break;
				}

				// The case points to its group and is then added to the model.
				loadCase.LoadGroup = new ReferenceElement(loadGroup);
				openStructModel.AddObject(loadCase);
			}

			return loadCase;
		}

		/// <summary>
		/// Load all combinations and feed the IDEA model
		/// </summary>
		/// <param name="openStructModel">IDEA  model</param>
		public void AddCombinations(OpenModel openStructModel)
		{
			// All LoadCombination elements in the document are read.
			IList<AaDb.Element> loadCombinations =
				new FilteredElementCollector(this.Revit.ActiveUIDocument.Document).OfClass(typeof(LoadCombination)).ToElements();

			// Combination item ids start at 1 on every call.
			int idCombomItem = 1;

			foreach (var e in loadCombinations)
			{
				var combination = e as LoadCombination;
				if (combination != null)
				{
					// A combination whose name is already in the model is skipped, so repeat calls
					// add nothing twice.
					if (openStructModel.CombiInput.Exists(x => x.Name == combination.Name))
					{
						continue;
					}


					// Ids follow the highest CombiInputEC id in the model, and every combination
					// is written as a linear ULS combination.
					var combiInputEC =
						new CombiInputEC()
						{
							Id = openStructModel.GetMaxId(new CombiInputEC()) + 1,
							Name = combination.Name,
							TypeCombiEC = TypeOfCombiEC.ULS_STR_TYP,
							TypeCalculationCombi = TypeCalculationCombiEC.LinearCombination,
							Items = new List<CombiItem>()
						};

					StringBuilder stringBuilder = new StringBuilder();

					IList<LoadComponent> loadComponents = combination.GetComponents();
					foreach (var component in loadComponents)
					{
						// Components are matched to model load cases by Revit integer id, which is
						// the id AddLoadCases used; components naming combinations or untranslated
						// cases are left out.
						var loadCase = openStructModel.LoadCase.Find(c => c.Id == component.LoadCaseOrCombinationId.IntegerValue);

						if (loadCase == null)
						{
							continue;
						}

						// Each matched component becomes one item carrying its factor.
						CombiItem combiItem =
							new CombiItem()
							{
								Id = idCombomItem++,
								LoadCase = new ReferenceElement(loadCase),
								Coeff = component.Factor
							};
						combiInputEC.Items.Add(combiItem);

						stringBuilder.Append(component.Factor);
						stringBuilder.Append("*");
						stringBuilder.Append(this.Revit.ActiveUIDocument.Document.GetElement(component.LoadCaseOrCombinationId).Name);

						if (loadComponents.IndexOf(component) < loadComponents.Count - 1)
						{
							stringBuilder.Append(" + ");
						}
					}

					openStructModel.AddObject(combiInputEC);
				}
			}
		}

		/// <summary>
		/// Fill the result class with load cases and combinations
		/// </summary>
		/// <param name="openStructModel">IDEA  model</param>
		public void AddResultClasses(OpenModel openStructModel)
		{
			// The result class id is one higher than the number of result classes in the model.
			var resultClass = new ResultClass
			{
				Id = openStructModel.ResultClass.Count + 1,
				TypeResultClass = TypeResultsClass.Stress,
				Name = "Revit Result Class"
			};

			// Add all combinations to result list
			if (openStructModel.CombiInput.Count > 0)
			{
				// Combinations are listed when the model has any; otherwise, at 1926, every load
				// case is listed instead.
				foreach (var item in openStructModel.CombiInput)
				{
					var listItemSel = new SelectionItemForResults
					{
						TypeClassEvaluation = TypeClassEvaluation.ECEd,
						Item = new ReferenceElement(item)
					};
					resultClass.ListItem.Add(listItemSel);
				}
			}
			else
			{
				foreach (var item in openStructModel.LoadCase)
				{
					var listItemSel = new SelectionItemForResults
					{
						TypeClassEvaluation = TypeClassEvaluation.LoadCase,
						Item = new ReferenceElement(item)
					};
					resultClass.ListItem.Add(listItemSel);
				}
			}

			openStructModel.AddObject(resultClass);
		}

		/// <summary>
		/// Translate Revit Normalstress (AAResult) in Revit format to IOM result 
		/// </summary>
		/// <param name="openStructModel">IDEA  model</param>
		/// <param name="openStructModelR"></param>
		/// <param name="selection"></param>
		/// <returns>Open model with results</returns>
		public OpenModelResult CreateIDEAOpenModelResults(OpenModel openStructModel, SelectionDescriptorRevit selection, OpenModelResult openStructModelR)
		{
			// Check results
			ResultsPackage resultsPackage = null;

			// If reading the document's results throws, the result model passed in is returned
			// unchanged, which may be null.
			try
			{
				resultsPackage = GetResultsPackage(document);
			}
			catch
			{
				return openStructModelR;
			}

			if (resultsPackage == null)
			{
				return openStructModelR;
			}

			// A result model is created only when results exist and none was passed in.
			if (openStructModelR == null)
			{
				openStructModelR = new OpenModelResult();
			}

			// All members' results go into one ResultOnMembers added at the end.
			var resIF = new ResultOnMembers();

			// Each selected Revit beam gets its results read from the results package.
			foreach (var beamRevit in selection.SelectedRevitBeams)
			{
				this.ReadLinearResults(resultsPackage, resIF, beamRevit, loadCaseIds, selection);
			}

			// Read results for added beams
			if (openStructModel.Connections.Count > 0 && openStructModel.Connections[openStructModel.Connections.Count - 1] != null && openStructModel.Connections[openStructModel.Connections.Count - 1].Beams != null)
			{
				// Added beams have no Revit analysis results, so they get zero forces at both ends
				// for each load case.
				foreach (var item in openStructModel.Connections[openStructModel.Connections.Count - 1].Beams)
				{
					if (item.IsAdded == false)
					{
						continue;
					}

					this.FormatLinearResultsOutputADDED(resIF, item.Id, loadCaseIds);
				}
			}

			openStructModelR.ResultOnMembers.Add(resIF);
			return openStructModelR;
		}


		/// <summary>
		/// Reads the results
		/// </summary>
		/// <param name="resultsPackage">Revit ResultsPackage contains the results</param>
		/// <param name="resIF">OpenModelResult with members results</param>
		/// <param name="elementId"></param>
		/// /// <param name="loadCaseIds"></param>
		private void ReadLinearResults(ResultsPackage resultsPackage, ResultOnMembers resIF, Tuple<ElementId, long, Element> elementId, IList<ElementId> loadCaseIds, SelectionDescriptorRevit selection)
		{
			// Six linear result types are asked for, one graph per type and load case, and
			// FormatLinearResultsOutput maps each to a force component.
			IList<LinearResultType> resultTypes =
			new List<LinearResultType>
			{
					LinearResultType.Normal,
					LinearResultType.Shearz,
					LinearResultType.Sheary,
					LinearResultType.Momentx,
					LinearResultType.Momenty,
					LinearResultType.Momentz
			};

			// A null tuple gives an empty element id list for the query.
			var rIDs = new List<ElementId>();
			if (elementId != null)
			{
				rIDs.Add(elementId.Item1);
			}

			// Graphs are requested in SI units for the translated load cases.
			IList<LineGraph> graphs =
				resultsPackage.GetLineGraphs(rIDs, loadCaseIds, resultTypes, new LineGraphParameters(UnitsSystem.SI));

			this.FormatLinearResultsOutput(resIF, elementId, graphs, selection);
		}

		private void FormatLinearResultsOutputADDED(ResultOnMembers resIF, int elementId, List<ElementId> loadCaseIds)
		{
			// The member id is the BeamData id, which equals the member id of the added beam.
			var member = new ResultOnMember(new Member() { Id = elementId }, ResultType.ULS);

			var results = new List<ResultOnSection>();
			var positions = new List<double>();
			// Positions 0 and 1 are relative, meaning the start and end of the member.
			positions.Add(0f);
			positions.Add(1f);

			for (var i = 0; i < positions.Count; i++)
			{
				var sectionInfo = new ResultOnSection()
				{
					AbsoluteRelative = AbsoluteRelative.Relative,
					Position = positions[i]
				};
				results.Add(sectionInfo);

				// Each section holds one result per load case in loadCaseIds order, so index idLC
				// below matches that order.
				foreach (var loadCaseId in loadCaseIds)
				{
					var result1 = new ResultOfInternalForces()
					{
						Loading = new ResultOfLoading { Id = loadCaseId.IntegerValue, LoadingType = LoadingType.LoadCase }
					};

					sectionInfo.Results.Add(result1);
				}

				member.Results.Add(sectionInfo);
			}

			// Every force and moment at both ends is set to zero for each load case.
			int idLC = 0;

			foreach (var loadCase in loadCaseIds)
			{
				int i = 0;
				foreach (var position in positions)
				{
					((ResultOfInternalForces)((ResultOnSection)member.Results[i]).Results[idLC]).N = 0;
					((ResultOfInternalForces)((ResultOnSection)member.Results[i]).Results[idLC]).Qy = 0;
					((ResultOfInternalForces)((ResultOnSection)member.Results[i]).Results[idLC]).Qz = 0;
					((ResultOfInternalForces)((ResultOnSection)member.Results[i]).Results[idLC]).Mx = 0;
					((ResultOfInternalForces)((ResultOnSection)member.Results[i]).Results[idLC]).My = 0;
					((ResultOfInternalForces)((ResultOnSection)member.Results[i]).Results[idLC]).Mz = 0;
					i++;
				}

				idLC++;
			}

			resIF.Members.Add(member);
		}

		/// <summary>
		/// Translate Revit Normalstress (AAResult) in Revit format to IOM Format 
		/// </summary>
		/// <param name="resIF">Open model result old version 1.3 - this must be changed</param>
		/// <param name="elementId">Id of the member (AAFunction 51) from which the results are taken</param>
		/// <param name="graphs"></param>
		/// <param name="selection"></param>
		private void FormatLinearResultsOutput(ResultOnMembers resIF, Tuple<ElementId, long, Element> elementId, IList<LineGraph> graphs, SelectionDescriptorRevit selection)
		{
			// The member id comes from the same table and ASId key as AddBeam, so the results
			// attach to the translated member.
			var member = new Member() { Id = this.ConversionMemberIdTable.GetPointId(elementId.Item2.ToString()) };

			var resultOnMember = new ResultOnMember(member, ResultType.ULS);

			var results = new List<ResultOnSection>();

			var positions = new List<double>();

			// Section positions are the sorted U values of the first graph; values of every graph
			// are later written by index, so each graph must have as many points.
			if (graphs.Count > 0)
			{
				foreach (var item in graphs[0].Points.Select(s => s.U))
				{
					positions.Add(item);
				}

				positions.Sort();
			}

			bool isAdded = false;
			// The steel beam's coordinate system and profile are read inside a transaction.
			using (FabricationTransaction trans = new FabricationTransaction(document, false, "Read results"))
			{
				// The steel beam is found in the selection by ASId.
				var beam = selection.SelectedBeams.Find(b => b.ASId == elementId.Item2);
				var familyInstance = elementId.Item3 as FamilyInstance;

				Vector3d xVector, yVector, zVector;
				ProfileType profile;
				beam.CS.GetCoordSystem(out var origocs, out xVector, out yVector, out zVector);
				profile = ProfilesManager.GetProfileType(new ProfileName(beam.ProfName));

				if (familyInstance != null)
				{
					if (familyInstance.Location is LocationCurve locationCurve)
					{
						if (locationCurve.Curve is AaDb.Line locationLine)
						{
							// If the steel X axis differs from the Revit line direction and the
							// profile is not symmetric, AddBeam swapped the segment's nodes, so
							// the result positions must be read in reverse order.
							if (!xVector.IsEqualTo(new Autodesk.AdvanceSteel.Geometry.Vector3d() { x = locationLine.Direction.X, y = locationLine.Direction.Y, z = locationLine.Direction.Z }))
							{
								if (profile.IsSymmetric == false)
								{
									isAdded = true;
								}
							}
						}
					}
				}

				trans.Commit();
			}

			// Graphs are grouped by load case, and each group becomes one result slot per section.
			var grap = graphs.GroupBy(s => s.LoadId);

			// Sections use absolute positions taken from the graph U values.
			for (var i = 0; i < positions.Count; i++)
			{
				var sectionInfo = new ResultOnSection()
				{
					AbsoluteRelative = AbsoluteRelative.Absolute,
					Position = positions[i]
				};
				results.Add(sectionInfo);

				foreach (var graufLm in grap)
				{
					var result1 = new ResultOfInternalForces()
					{
						Loading = new ResultOfLoading { Id = graufLm.Key.IntegerValue, LoadingType = LoadingType.LoadCase }
					};


					sectionInfo.Results.Add(result1);
				}

				resultOnMember.Results.Add(sectionInfo);
			}

			// idLC follows the group order, which is the same order used to create the slots
			// above.
			int idLC = 0;
			foreach (var loadCase in grap)
			{
				foreach (var loadCaseItem in loadCase)
				{
					int i = 0;
					// Each V value is written to the section at the same index, or mirrored when
					// reversed: with three sections, i = 0 writes to section 2.
					foreach (var item in loadCaseItem.Points.Select(s => s.V))
					{
						int index = i;
						if (isAdded == true)
						{
							index = resultOnMember.Results.Count - 1 - i;
						}


						// Each graph type fills one component: Normal to N, Shearz to Qy, Sheary
						// to Qz and the moments to Mx, My and Mz, with N, Mx and Mz sign-reversed.
						switch (loadCaseItem.ResultType)
						{
							case LinearResultType.Normal:
								((ResultOfInternalForces)((ResultOnSection)resultOnMember.Results[index]).Results[idLC]).N = (-item);
								break;
							case LinearResultType.Shearz:
								((ResultOfInternalForces)((ResultOnSection)resultOnMember.Results[index]).Results[idLC]).Qy = item;
								break;
							case LinearResultType.Sheary:
								((ResultOfInternalForces)((ResultOnSection)resultOnMember.Results[index]).Results[idLC]).Qz = item;
								break;
							case LinearResultType.Momentx:
								((ResultOfInternalForces)((ResultOnSection)resultOnMember.Results[index]).Results[idLC]).Mx = (-item);
								break;
							case LinearResultType.Momenty:
								((ResultOfInternalForces)((ResultOnSection)resultOnMember.Results[index]).Results[idLC]).My = item;
								break;
							case LinearResultType.Momentz:
								((ResultOfInternalForces)((ResultOnSection)resultOnMember.Results[index]).Results[idLC]).Mz = (-item);
								break;
						}

						i++;
					}
				}

				idLC++;
			}

			resIF.Members.Add(resultOnMember);
		}

		/// <summary>
		/// Return results package if exist
		/// </summary>
		/// <param name="doc">Current active document</param>
		/// <returns>Result package of the current active document</returns>
		private ResultsPackage GetResultsPackage(Document doc)
		{
			// The first package whose results are up to date or stale is returned; null when there
			// is none.
			var rad = ResultsAccess.CreateResultsAccess(doc);

			foreach (ResultsPackage resultsPackage in rad.ResultsPackages)
			{
				if (resultsPackage.GetResultsStatus() == ResultsStatus.Up_To_Date ||
					resultsPackage.GetResultsStatus() == ResultsStatus.Stale)
				{
					return resultsPackage;
				}
			}

			return null;
		}

		/// <summary>
		/// Pairs a cross section with the first beam that caused it to be created.
		/// </summary>
		public class CSSRevitParameter
		{
			public SyneLin.OpenModel.CrossSection.CrossSection CrossSectionParameter { get; set; }

			public Beam Beam { get; set; }


			public CSSRevitParameter()
			{
				// Starts with an empty CrossSectionParameter, which RevitToIOM_CSS2 replaces.
				this.CrossSectionParameter = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();
			}
		}

		public void AddCutBeamByBeams(OpenModel openModel)
		{
			// The list is replaced on every call, dropping any cut records already in the current
			// connection.
			openModel.Connections[openModel.Connections.Count - 1].CutBeamByBeams = new List<CutBeamByBeamData>();

			// Each beam's collected notches are turned into cut records.
			foreach (var item in connectionDescriptor.BeamMultiContourNotches)
			{
				AddCutBeamByBeam(item.Value, item.Key, openModel);
			}
		}

		public void AddCutBeamByBeam(List<BeamMultiContourNotch> beamMultiContourNotchs, long beamASId, OpenModel openModel)
		{
			Beam beam = null;
			Beam modifiedBeam = null;
			// The steel beam whose notches are processed is found in connectionDescriptor by ASId.
			foreach (Beam item in connectionDescriptor.Beams)
			{
				if (item.ASId == beamASId)
				{
					modifiedBeam = item;
					break;
				}
			}

			BeamData beamData = null;
			// The beam's BeamData in the current connection is found by ASId string; without it no
			// cuts are written.
			foreach (BeamData item in openModel.Connections[openModel.Connections.Count - 1].Beams)
			{
				if (item.OriginalModelId == beamASId.ToString())
				{
					beamData = item;
					break;
				}
			}

			if (beamData == null)
			{
				return;
			}

			foreach (BeamMultiContourNotch feature in beamMultiContourNotchs)
			{
				// Each notch's polygon is compared with plate contours to find the plate that
				// caused it.
				Polyline3d beamFeatorPolygon2D = feature.GetPolygon();


				long plateAsKey = 0;
				string plateHandle = null;

				// An exact contour match wins and ends the search; otherwise the last plate whose
				// contour contains the notch polygon is used.
				foreach (Plate plate in connectionDescriptor.Plates)
				{
					Polyline3d contur = new Polyline3d();
					plate.GetBaseContourPolygon(0, out contur);
					if (beamFeatorPolygon2D.IsEqualTo(contur, new Autodesk.AdvanceSteel.Geometry.Tol()))
					{
						plateAsKey = plate.ASId;
						plateHandle = plate.Handle;
						break;
					}

					if (contur.IsInside(beamFeatorPolygon2D))
					{
						plateAsKey = plate.ASId;
						plateHandle = plate.Handle;
					}
				}

				bool exist = false;


				// When a plate is found, a planar cut by that plate is added, marked as welded.
				if (plateAsKey != 0)
				{
					foreach (PlateData plateData in openModel.Connections[openModel.Connections.Count - 1].Plates)
					{
						if (plateData.OriginalModelId == plateAsKey.ToString() + plateHandle)
						{
							openModel.Connections[openModel.Connections.Count - 1].CutBeamByBeams.Add(
								new CutBeamByBeamData()
								{
									CuttingObject = new ReferenceElement(plateData),
									ModifiedObject = new ReferenceElement(beamData),
									IsWeld = true,
									Method = CutMethod.ByPlane,
									Orientation = CutOrientation.Minus,
									PlaneOnCuttingObject = DistanceComparison.Inside,
									WeldThickness = 0,
									WeldType = WeldType.Manual
								});
							exist = true;
						}
					}
				}
				else if (feature.HasDrivingPassiveConstructionObject)
				{
					// If the driving object is not a user construction object, the method returns,
					// and later notches of this beam are not processed.
					if (!(feature.DrivingPassiveConstructionObject is
					UserAutoConstructionObject userAutoConstructionObject))
					{
						return;
					}

					{
						// Any other translated beam whose handle matches a driver of the notch's
						// construction object becomes the cutting object.
						foreach (var driver in userAutoConstructionObject.Drivers)
						{
							foreach (var item in connectionDescriptor.Beams)
							{
								beam = item;

								if (string.Compare(beam.Handle, driver.Handle) == 0 && beam.ASId != modifiedBeam.ASId)
								{
									// isWelded is true when one weld is driven by both the cutting
									// beam and the modified beam.
									bool isWelded = IsWelded(beam, modifiedBeam);

									{
										foreach (BeamData beamData_IOM in openModel.Connections[openModel.Connections.Count - 1].Beams)
										{
											if (beamData_IOM.OriginalModelId == beam.ASId.ToString())
											{
												// A cut already recorded for the same pair and weld
												// flag is not added again.
												if (ExistCutBeamByBeam(beamData_IOM, beamData, isWelded, openModel))
												{
													continue;
												}

												openModel.Connections[openModel.Connections.Count - 1].CutBeamByBeams.Add(
													new CutBeamByBeamData()
													{
														CuttingObject = new ReferenceElement(beamData_IOM),
														ModifiedObject = new ReferenceElement(beamData),
														IsWeld = !isWelded,
														Method = CutMethod.ByPlane,
														Orientation = CutOrientation.Minus,
														PlaneOnCuttingObject = DistanceComparison.Inside,
														WeldThickness = 0,
														WeldType = WeldType.Manual
													});
												exist = true;
											}
										}
									}
								}
							}
						}
					}
				}

				// With no plate or beam to cut by, the notch polygon becomes an auxiliary plate
				// marked as a negative object and used as the cutting object.
				if (exist == false)
				{
					// Beam witch are not support or notched
					// IDEA  StatiCa allows create Beam by points
					// here is the translation from BeamMultiContourNotch feature to IDEA  StatiCa beam

					var offset = feature.GetLowerClip();
					// The auxiliary plate is as thick as the notch depth: clips at -10 and 40 give
					// 0.05.
					var length = Math.Abs(feature.GetUpperClip() - offset) * 0.001;

					Plate auxiliaryPlate = Plate.Create(feature.GetPolygon());

					var plateIOM = this.AddPlate(openModel, auxiliaryPlate, true);

					if (plateIOM != null)
					{
						plateIOM.IsNegativeObject = true;

						// The origin moves along the plate's Z axis by the scaled lower clip and
						// then by half of (length − thickness), centring the plate over the notch
						// depth: offset -10, thickness 0.01 and length 0.05 give -0.01 + 0.02 =
						// 0.01.
						Vector3d zAxis = new Vector3d(plateIOM.AxisZ.X, plateIOM.AxisZ.Y, plateIOM.AxisZ.Z);
						Vector3d zAxisNormalize = zAxis.Normalize();
						zAxisNormalize *= offset * 0.001;
						Point3d tempothPoint = new Point3d(plateIOM.Origin.X, plateIOM.Origin.Y, plateIOM.Origin.Z);
						tempothPoint += zAxisNormalize;
						Vector3d zAxisNormalizeThick = zAxis.Normalize();
						zAxisNormalizeThick *= (length - plateIOM.Thickness) / 2;
						tempothPoint += zAxisNormalizeThick;
						plateIOM.Origin = new Point3D { X = tempothPoint.x, Y = tempothPoint.y, Z = tempothPoint.z };
						// The thickness is set to the depth only after the origin shift, which
						// needs the original thickness.
						plateIOM.Thickness = length;

						openModel.Connections[openModel.Connections.Count - 1].CutBeamByBeams.Add(
							new CutBeamByBeamData()
							{
								CuttingObject = new ReferenceElement(plateIOM),
								ModifiedObject = new ReferenceElement(beamData),
								IsWeld = false,
								Method = CutMethod.ByPlane,
								Orientation = CutOrientation.Minus,
								PlaneOnCuttingObject = DistanceComparison.Inside
							});
					}
				}
			}
		}

		/// <summary>
		/// Returns true when the current connection already has a cut whose cutting and modified
		/// beams have the given OriginalModelIds and whose weld flag matches.
		/// </summary>
		private bool ExistCutBeamByBeam(BeamData cutBeam, BeamData modBeam, bool IsWelded, OpenModel openModel)
		{
			foreach (CutBeamByBeamData cutBeamByBeam in openModel.Connections[openModel.Connections.Count - 1].CutBeamByBeams)
			{
				BeamData cutBeam_temp = openModel.Connections[openModel.Connections.Count - 1].Beams.Find(beam => beam.Id == cutBeamByBeam.CuttingObject.Id);
				BeamData modBeam_temp = openModel.Connections[openModel.Connections.Count - 1].Beams.Find(beam => beam.Id == cutBeamByBeam.ModifiedObject.Id);
				if (cutBeam_temp != null && cutBeam_temp.OriginalModelId == cutBeam.OriginalModelId)
				{
					if (modBeam_temp != null && modBeam_temp.OriginalModelId == modBeam.OriginalModelId)
					{
						if (cutBeamByBeam.IsWeld == IsWelded)
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Two beams count as welded when some recorded weld is driven by a construction object
		/// that lists both beams among its drivers; a null modBeam always gives false.
		/// </summary>
		private bool IsWelded(Beam cutBeam, Beam modBeam)
		{
			foreach (WeldPoint item in connectionDescriptor.Welds)
			{

				if (item.HasDrivingPassiveConstructionObject)
				{
					var userObject = item.DrivingPassiveConstructionObject as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject;
					if (userObject != null)
					{
						var drive = userObject.Drivers;
						bool isCutBeam = false;
						bool isModBeam = false;
						foreach (var driver in drive)
						{
							if (string.Compare(driver.Handle, cutBeam.Handle) == 0)
							{
								isCutBeam = true;
							}

							if (modBeam != null)
							{
								if (string.Compare(driver.Handle, modBeam.Handle) == 0)
								{
									isModBeam = true;
								}
							}
						}


						if (isCutBeam & isModBeam)
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		public void AddFoldedPlates(OpenModel openModel, FoldedPlate foldedPlate)
		{
			// Each fold becomes a plate and each fold relation a bend, and the folded plate is
			// appended to the current connection.
			var foldedPlateData = new FoldedPlateData()
			{
				Bends = new List<BendData>(),
				Plates = new List<PlateData>(),
			};

			var folds = foldedPlate.GetAllFolds();
			var foldRelations = foldedPlate.GetAllFoldRelations();

			// Maps each fold's ASId and Handle key to the id of its translated plate; a repeated
			// key makes Add throw.
			Dictionary<string, int> ASIdHandle = new Dictionary<string, int>();
			Dictionary<string, BendData> relations = new Dictionary<string, BendData>();

			foreach (var plateF in folds)
			{
				var plate = this.AddPlate(openModel, plateF, false);
				foldedPlateData.Plates.Add(plate);
				ASIdHandle.Add(plateF.ASId.ToString() + plateF.Handle, plate.Id);
			}

			// A second pass over the folds runs once all plate ids exist, since bends refer to
			// both of their plates.
			foreach (var plateF in folds)
			{
				// The translated plate is found by the same ASId and Handle key.
				var plate = foldedPlateData.Plates.Find(x => x.OriginalModelId == plateF.ASId.ToString() + plateF.Handle);

				/* Creat points */
				plateF.CS.GetCoordSystem(out Point3d tempPoint, out Vector3d dirX, out Vector3d dirY, out Vector3d dirZ);
				System.Windows.Media.Media3D.Point3D point3D = new System.Windows.Media.Media3D.Point3D(tempPoint.x, tempPoint.y, tempPoint.z);
				System.Windows.Media.Media3D.Vector3D dirOrigXM = new System.Windows.Media.Media3D.Vector3D(dirX.x, dirX.y, dirX.z);
				System.Windows.Media.Media3D.Vector3D dirOrigYM = new System.Windows.Media.Media3D.Vector3D(dirY.x, dirY.y, dirY.z);
				System.Windows.Media.Media3D.Vector3D dirOrigZM = new System.Windows.Media.Media3D.Vector3D(dirZ.x, dirZ.y, dirZ.z);

				// The fold's Portioning value decides how far the plate reference lies from its
				// middle plane.
				double thick = plateF.Portioning;

				// The origin moves along the plate normal by (Portioning − 0.5)·Thickness, signed
				// by TopIsZPositive: Portioning 0 and thickness 10 with the top on +Z move it by
				// -5, and Portioning 0.5 leaves it in place.
				point3D += (plateF.TopIsZPositive ? 1 : -1) * (thick - 0.5) * plateF.Thickness * dirOrigZM;  //Center of GC
				// The plate's local frame is built in scaled units at the shifted origin, with the
				// fold's axes.
				var TLine2DWCS = new GALVENO.Geometry3D.Matrix44(new GALVENO.Geometry3D.Point3D(point3D.X *
				0.001, point3D.Y * 0.001, point3D.Z * 0.001), GALVENO.Geometry3D.GeomOperation.ToIndoVector3D(dirOrigXM),  //X axis
						GALVENO.Geometry3D.GeomOperation.ToIndoVector3D(dirOrigYM),  //Y axis
						GALVENO.Geometry3D.GeomOperation.ToIndoVector3D(dirOrigZM)); //Z axis

				// The outer contour vertices are taken in the fold's own coordinate system.
				var vcs = plateF.GetOuterContour(plateF.CS, true, true, eBodyContext.kOriginal).Vertices;

				// Every relation is visited for every fold, but its BendData is created only once,
				// keyed by the relation's ASId.
				foreach (var thickening in foldRelations)
				{
					BendData bendData;

					if (relations.ContainsKey(thickening.ASId.ToString()))
					{
						bendData = relations[thickening.ASId.ToString()];
					}
					else
					{
						// Plate1 is the driven plate and Plate2 the driver plate.
						bendData = new BendData()
						{
							Plate1Id = ASIdHandle[thickening.DrivenPlate.ASId.ToString() + thickening.DrivenPlate.Handle],
							Plate2Id = ASIdHandle[thickening.DriverPlate.ASId.ToString() + thickening.DriverPlate.Handle],
							Radius = thickening.Radius * 0.001
						};
						foldedPlateData.Bends.Add(bendData);
						relations.Add(thickening.ASId.ToString(), bendData);
					}

					// Only relations touching this fold change its outline and bend boundary.
					if (thickening.DrivenPlate.Handle == plateF.Handle || thickening.DriverPlate.Handle == plateF.Handle)
					{
						double len1 = 0;
						double len2 = 0;
						// len1 is the arc setback minus the thickness setback: for an angle of
						// π/2, tan(π/4) is 1, so radius 10 and thickness 5 give len1 = 5; a
						// negative angle uses π + angle.
						if (thickening.Angle >= 0)
						{
							len1 = thickening.Radius / Math.Tan((Math.PI - thickening.Angle) / 2);
							len2 = plateF.Thickness / Math.Tan((Math.PI - thickening.Angle) / 2);
						}
						else
						{
							len1 = thickening.Radius / Math.Tan((Math.PI + thickening.Angle) / 2);
							len2 = plateF.Thickness / Math.Tan((Math.PI + thickening.Angle) / 2);
						}

						len1 -= len2;

						// The relation's bounding box centre, max and min points are scaled and
						// moved into the plate's local frame.
						var BBC = TLine2DWCS.TransformToLCS(new System.Windows.Media.Media3D.Point3D(thickening.GeomExtents.Center.x * 0.001,
						thickening.GeomExtents.Center.y * 0.001,
						thickening.GeomExtents.Center.z * 0.001));

						var BBMax = TLine2DWCS.TransformToLCS(new System.Windows.Media.Media3D.Point3D(thickening.GeomExtents.MaxPoint.x * 0.001,
						thickening.GeomExtents.MaxPoint.y * 0.001,
						thickening.GeomExtents.MaxPoint.z * 0.001));

						var BBMin = TLine2DWCS.TransformToLCS(new System.Windows.Media.Media3D.Point3D(thickening.GeomExtents.MinPoint.x * 0.001,
						thickening.GeomExtents.MinPoint.y * 0.001,
						thickening.GeomExtents.MinPoint.z * 0.001));

						int num = 0;
						var cutpPointFirst = new System.Windows.Point();
						var cutpPointSecond = new System.Windows.Point();

						// The local min corner is the reference for ordering the two cut points.
						var maxPoint = new System.Windows.Point(BBMin.X, BBMin.Y);

						var contura2d = SyneLin.GeometricItems.PolylineHelper.Region2DIOMToRegion(plate.Geometry);

						// The plate outline is cut along the bend, and the two points where the
						// cut meets the outline come back through the ref arguments.
						contura2d = CutFoldedPlatebyArc(contura2d, vcs, len1, BBC, BBMax, BBMin, ref num, ref cutpPointFirst, ref cutpPointSecond);

						plate.Geometry = SyneLin.GeometricItems.PolylineHelper.RegionToRegion2DIOM(contura2d);

						// The cut point nearer the min corner becomes Point1 of the side boundary
						// and the other Point2, both moved back to global coordinates.
						double len12L = (cutpPointFirst - maxPoint).LengthSquared;
						double len12R = (cutpPointSecond - maxPoint).LengthSquared;
						System.Windows.Media.Media3D.Point3D point12ptL;
						System.Windows.Media.Media3D.Point3D point12ptR;
						if (len12L < len12R)
						{
							point12ptR = TLine2DWCS.TransformToGCS(GALVENO.Geometry3D.GeomOperation.To3D_XY(cutpPointFirst));
							point12ptL = TLine2DWCS.TransformToGCS(GALVENO.Geometry3D.GeomOperation.To3D_XY(cutpPointSecond));
						}
						else
						{
							point12ptR = TLine2DWCS.TransformToGCS(GALVENO.Geometry3D.GeomOperation.To3D_XY(cutpPointSecond));
							point12ptL = TLine2DWCS.TransformToGCS(GALVENO.Geometry3D.GeomOperation.To3D_XY(cutpPointFirst));
						}

						// On the driven plate, side 1 of the bend gets the points and the plate
						// normal; on the driver plate, side 2 gets the points.
						if (thickening.DrivenPlate.Handle == plateF.Handle)
						{
							bendData.EndFaceNormal1 = new Vector3D { X = plateF.Normal.x, Y = plateF.Normal.y, Z = plateF.Normal.z };
							bendData.Point1OfSideBoundary1 = new Point3D { X = point12ptR.X, Y = point12ptR.Y, Z = point12ptR.Z };
							bendData.Point2OfSideBoundary1 = new Point3D { X = point12ptL.X, Y = point12ptL.Y, Z = point12ptL.Z };
						}
						else
						{
							bendData.Point1OfSideBoundary2 = new Point3D { X = point12ptR.X, Y = point12ptR.Y, Z = point12ptR.Z };
							bendData.Point2OfSideBoundary2 = new Point3D { X = point12ptL.X, Y = point12ptL.Y, Z = point12ptL.Z };
						}
					}
				}
			}

			// A connection is created if none exists, then the folded plate is appended to the
			// last one.
			if (openModel.Connections.Count == 0)
			{
				openModel.Connections.Add(new ConnectionData());
			}

			if (openModel.Connections[openModel.Connections.Count - 1].FoldedPlates == null)
			{
				openModel.Connections[openModel.Connections.Count - 1].FoldedPlates = new List<FoldedPlateData>();
			}

			openModel.Connections[openModel.Connections.Count - 1].FoldedPlates.Add(foldedPlateData);
		}

		/// <summary>
		/// Find the contour points of the plate closest to the given points
		/// </summary>
		/// <param name="Max"></param>
		/// <param name="Min"></param>
		/// <param name="plate"></param>
		/// <returns></returns>
		private Tuple<Point3d, Point3d> GetClosestPoints(Point3d Max, Point3d Min, PlateFold plate)
		{
			// Contour vertices in the plate frame are moved to global coordinates, and the vertex
			// nearest to Max and the one nearest to Min are kept.
			plate.CS.GetCoordSystem(out Point3d tempPoint, out Vector3d dirVectX, out Vector3d dirVectY, out Vector3d dirVectZ);
			GALVENO.Geometry3D.Matrix44 transMatrix = new GALVENO.Geometry3D.Matrix44(new GALVENO.Geometry3D.Point3D(tempPoint.x, tempPoint.y, tempPoint.z), new GALVENO.Geometry3D.Vector3D(dirVectX.x, dirVectX.y, dirVectX.z), new GALVENO.Geometry3D.Vector3D(dirVectY.x, dirVectY.y, dirVectY.z), new GALVENO.Geometry3D.Vector3D(dirVectZ.x, dirVectZ.y, dirVectZ.z));

			var polyLine = plate.GetOuterContour(plate.CS, true, true, eBodyContext.kOriginal);

			// imaxLenght holds the smallest distance to Min found so far and imxLenght the
			// smallest distance to Max.
			double imaxLenght = double.MaxValue;
			Point3d dist3DMin = new Point3d();

			double imxLenght = double.MaxValue;
			Point3d dist3DMax = new Point3d();

			foreach (var vertex in polyLine.Vertices)
			{
				var tempVertex = transMatrix.TransformToGCS(new GALVENO.Geometry3D.Point3D(vertex.x, vertex.y, vertex.z));
				var pointVertex = new Point3d(tempVertex.X, tempVertex.Y, tempVertex.Z);

				var length = (pointVertex - Max).GetLength();
				if (imxLenght > length)
				{
					imxLenght = length;
					dist3DMax = pointVertex;
				}

				length = (pointVertex - Min).GetLength();
				if (imaxLenght > length)
				{
					imaxLenght = length;
					dist3DMin = pointVertex;
				}
			}

			// The tuple holds the vertex nearest Max first and the one nearest Min second.
			return new Tuple<Point3d, Point3d>(dist3DMax, dist3DMin);
		}

		/// <summary>
		/// Add weld
		/// </summary>
		/// <param name="openModel"></param>
		/// <param name="weld"></param>
		public void AddWeld(OpenModel openModel, WeldPoint weld)
		{
			// A weld point is written with start equal to end, both at its origin scaled by 0.001.
			var weldIOM = new WeldData() { Id = this.weldId++, ConnectedPartIds = new List<string>() };

			// Start point position
			weld.CS.GetCoordSystem(out var origin, out var xAxis, out var yAxis, out var zAxis);

			weldIOM.Start = new Point3D { X = origin.x * 0.001, Y = origin.y * 0.001, Z = origin.z * 0.001 };
			weldIOM.End = new Point3D { X = origin.x * 0.001, Y = origin.y * 0.001, Z = origin.z * 0.001 };
			weldIOM.Thickness = 0.001 * weld.Thickness;

			// Get connected parts
			weld.GetConnectedObjects(out IEnumerable<ObjectId> connObjects, AtomicElement.eAssemblyLocation.kFabrication);
			// Only plates and beams are kept as connected parts, with ids in the same format as
			// PlateData and BeamData: ASId plus Handle for plates, ASId alone for beams.
			foreach (var connObject in connObjects)
			{
				FilerObject tempObj = DatabaseManager.Open(connObject);
				if(tempObj.IsKindOf(FilerObject.eObjectType.kPlate) == false && tempObj.IsKindOf(FilerObject.eObjectType.kBeam) == false)
				{
					continue;
				}

				var plateId = tempObj.ASId.ToString();
				if (tempObj is Plate plate)
				{
					plateId = plate.ASId.ToString() + plate.Handle;
				}

				weldIOM.ConnectedPartIds.Add(plateId);
			}

			// Get weld types
			var weldType0 = weld.GetWeldType(WeldPattern.eSeamPosition.kAtStart);
			// The weld types at both seam positions are mapped separately and then combined.
			var weldType1 = weld.GetWeldType(WeldPattern.eSeamPosition.kAtEnd);

			// Start point can have different weld type than End point. So remember the result
			WeldType start = IdentifyWeld(weldType0);
			WeldType end = IdentifyWeld(weldType1);
			// If one side is None the other side's type is used; when both sides have a type,
			// SingleEdgedWeld is written: a fillet at the start and none at the end give
			// DoubleEdgedFullLengthWeld.
			if (start == WeldType.None)
			{
				weldIOM.WeldType = end;
			}
			else if (end == WeldType.None)
			{
				weldIOM.WeldType = start;
			}
			else
			{
				weldIOM.WeldType = WeldType.SingleEdgedWeld;
			}

			// No connection is created here, so a connection must already exist.
			if (openModel.Connections[openModel.Connections.Count - 1].Welds == null)
			{
				openModel.Connections[openModel.Connections.Count - 1].Welds = new List<WeldData>();
			}

			openModel.Connections[openModel.Connections.Count - 1].Welds.Add(weldIOM);
			// The weld is also recorded for IsWelded when beam-to-beam cuts are built.
			connectionDescriptor.Welds.Add(weld);
		}

		/// <summary>
		/// Identify weld by weldType
		/// </summary>
		/// <param name="weldType"></param>
		/// <returns></returns>
		private WeldType IdentifyWeld(WeldPattern.eWeldType weldType)
		{
			// Maps steel seam types to OpenModel weld types: single-sided groove types become
			// SingleEdgedWeld, the listed double and fillet types DoubleEdgedFullLengthWeld, knone
			// None, and any other type Manual.
			switch (weldType)
			{
				case WeldPattern.eWeldType.kTypeII:
					return WeldType.DoubleEdgedFullLengthWeld;
				case WeldPattern.eWeldType.kV:
				case WeldPattern.eWeldType.kVGroove:
				case WeldPattern.eWeldType.kU:
				case WeldPattern.eWeldType.kUGroove:
				case WeldPattern.eWeldType.kJ:
				case WeldPattern.eWeldType.kJGroove:
					return WeldType.SingleEdgedWeld;
				case WeldPattern.eWeldType.kTypeV:
				case WeldPattern.eWeldType.kTypeVI:
				case WeldPattern.eWeldType.kfillet:
				case WeldPattern.eWeldType.kDoubleBevel:
				case WeldPattern.eWeldType.kSquare:
				case WeldPattern.eWeldType.kDoubleGroove:
				case WeldPattern.eWeldType.kDoubleJ:
				case WeldPattern.eWeldType.kDoubleV:
				case WeldPattern.eWeldType.kDoubleU:
					return WeldType.DoubleEdgedFullLengthWeld;
				case WeldPattern.eWeldType.knone:
					return WeldType.None;
				default:
					return WeldType.Manual;
			}
		}
	}
}
