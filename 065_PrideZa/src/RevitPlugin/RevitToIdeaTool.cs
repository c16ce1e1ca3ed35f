/*
 * Links Revit steel elements to Advance Steel objects and turns the user's picks into connection
 * descriptors for export. Revit elements are mapped to Advance Steel FilerObjects, and back,
 * through fabrication unique IDs, mostly inside a FabricationTransaction. Beams and plates are
 * wrapped as Member and Plate items, each carrying a local coordinate matrix built by the
 * CreateMatrix overloads. GetBulkSelection sends members, welds and connection-handler grids
 * through ItemsSorter and builds one SelectionDescriptorRevit per resulting joint.
 * FullyFillSelection completes a descriptor that already holds beam ObjectIds. Lookups give null
 * when no Advance Steel document or database is current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.ADSOperations;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.SteelConnectionsDB;
using Autodesk.Revit.DB.Steel;
using GALVENO.Geometry3D;
using Point3D = GALVENO.Geometry3D.Point3D;
using Vector3D = GALVENO.Geometry3D.Vector3D;
using Matrix44 = GALVENO.Geometry3D.Matrix44;
using Plate = Autodesk.AdvanceSteel.Modelling.Plate;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using MessageBox = System.Windows.MessageBox;
using Autodesk.Revit.ApplicationServices;
using PrideZa.Revit;
using System.Windows.Controls;
using Control = System.Windows.Controls.Control;
using Autodesk.Revit.DB.Analysis;
using PrideZa.BIM.Common;
using PrideZa.Diagnostics;

namespace PrideZa.RevitPlugin
{
	/// <summary>
	/// Class which handles standard IS tool service processes.
	/// AS is quite difficult to manage with Set and Get functions with tool service
	/// (CommandHandlerBase, IHM, ComamndHandler), therefore there are service functions to handle the beginning, where
	/// user selects a connection for example....  
	/// </summary>
	public partial class RevitToIdeaTool
	{
		internal static double tolerance = 0.000000001d;
		private string _exportedConDir;
		/// <summary>
		/// Profile name given to placeholder StraightBeam members that stand in for single-beam
		/// connections; every joint loop below drops members whose StraightBeam has this profile
		/// name, so placeholders never reach a descriptor.
		/// </summary>
		const string FakeAnchorItem = "Anchor";
		/// <summary>
		/// Revit reports lengths in feet, and 1 ft is 304.8 mm, so an origin X of 1.5 becomes
		/// 457.2.
		/// </summary>
		private const double FEETTOMM = 304.8;

		public string ExportedConDir
		{
			get
			{
				return _exportedConDir;
			}
			set
			{
				_exportedConDir = value;
			}
		}

		// Get AS FilerObject from Revit Element
		// Function is an AS generated example
		public static FilerObject GetFilerObject(Element element, Autodesk.Revit.DB.Document doc)
		{
			// Stays null when there is no current Advance Steel document or open database, or when
			// the element still has no fabrication properties after the attempt to add them.
			FilerObject filerObject = null;
			Autodesk.AdvanceSteel.DocumentManagement.Document dwg = DocumentManager.GetCurrentDocument();
			if (dwg != null)
			{

				Autodesk.AdvanceSteel.DocumentManagement.OpenDatabase bdb = dwg.CurrentDatabase;

				if (bdb != null)
				{
					// An element without steel fabrication properties gets fabrication information
					// added, and its properties are then read again; this writes to the Revit
					// document, which is why the callers run inside a FabricationTransaction.
					SteelElementProperties prop = SteelElementProperties.GetSteelElementProperties(element);
					if (prop == null)
					{
						List<ElementId> eId = new List<ElementId>();
						eId.Add(element.Id);
						SteelElementProperties.AddFabricationInformationForRevitElements(doc, eId);
					}
					prop = SteelElementProperties.GetSteelElementProperties(element);

					if (prop != null)
					{
						// The fabrication unique ID is resolved to a handle through the database
						// UID dictionary, and that handle opens the Advance Steel object.
						filerObject = FilerObject.GetFilerObjectByHandle(bdb.getUidDictionary().GetHandle(prop.UniqueID));
					}
				}
			}

			return filerObject;
		}

		private List<IPoint3D> GetContourPlatePoints(Plate contourPlate)
		{
			Point3d[] resultPoints = null;
			Matrix3d position = contourPlate.CS;
			// The outer contour is taken in the plate's own coordinate system (position is the
			// plate CS), so the points returned are plate-local.
			Polyline3d o = ((PlateBase)contourPlate).GetOuterContour(position, true, true);
			// A circular contour is given as one vertex record holding a center and a radius. It
			// is approximated by 24 points spaced PI/12 (15°) apart, with z set to 0. For example,
			// with radius 50 about (0,0), i = 6 gives the angle PI/2 and the point (0,50).
			if (o.IsCircle)
			{
				var innf = o.VertexInformation[0];
				Point3d point = innf.Center;
				double rad = innf.Radius;
				resultPoints = new Point3d[24];
				for (int i = 0; i < 24; i++)
				{
					var angle = (Math.PI / 12) * i;
					double x = rad * Math.Cos(angle);
					double y1 = rad * Math.Sin(angle);
					var pt = new Point3d(x + point.x, y1 + point.y, 0);
					resultPoints[i] = pt;
				}
			}
			else
			{
				// A non-circular contour keeps its polyline vertices as they are, including their
				// z values.
				resultPoints = o.Vertices;
			}

			List<IPoint3D> points = new List<IPoint3D>();
			foreach (Point3d pt in resultPoints)
			{
				points.Add(new GALVENO.Geometry3D.Point3D(pt.x, pt.y, pt.z));
			}

			return points;
		}

		private List<Point3D> GetBoltPositions(ScrewBoltPattern boltGroup)
		{
			Point3d[] bPts;
			// Each bolt in the pattern gives one midpoint, and the list keeps the order of those
			// midpoints.
			boltGroup.GetMidpoints(out bPts);

			List<Point3D> ptsList = new List<Point3D>();
			foreach (Point3d pt in bPts)
			{
				ptsList.Add(new Point3D(){X = pt.x, Y = pt.y, Z = pt.z});
			}

			return ptsList;
		}

		#region connection Selection

		/// <summary>
		/// Extended Beams, ConnectionElements in SelectedBeams
		/// </summary>
		/// <param name="uiApp"></param>
		/// <param name="selection"></param>
		/// <returns></returns>
		public SelectionDescriptorRevit FullyFillSelection(UIApplication uiApp, SelectionDescriptorRevit selection)
		{
			Autodesk.Revit.DB.Document doc = uiApp.ActiveUIDocument.Document;
			List<Tuple<ElementId, long, Element>> list = new List<Tuple<ElementId, long, Element>>();
			List<Element> connHandlers = new List<Element>();
			// SelectedBeams is replaced, not appended to, so calling this again rebuilds it from
			// Beams.
			selection.SelectedBeams = new List<Beam>();

			// The transaction is needed because GetFilerObject may add fabrication information to
			// Revit elements.
			using (FabricationTransaction t = new FabricationTransaction(uiApp.ActiveUIDocument.Document, false, "Serialize objects"))
			{
				foreach (var id in selection.Beams)
				{
					// Get reference
					Autodesk.Revit.DB.Reference referenceSelected = GetReferenceObject(doc, id);

					// Each Advance Steel ObjectId in Beams is turned into a Revit reference
					// through its fabrication GUID, then into the Revit element, then back into
					// its Advance Steel object.
					Element el = uiApp.ActiveUIDocument.Document.GetElement(referenceSelected);
					FilerObject beam = GetFilerObject(el, uiApp.ActiveUIDocument.Document);

					// Only objects that are Beams go to SelectedBeams. Connection handlers are
					// kept apart, and every other element is recorded as a (Revit id, Advance
					// Steel id, element) tuple.
					if (beam is Beam)
					{
						selection.SelectedBeams.Add((Beam)beam);
					}

					if (el is StructuralConnectionHandler)
						connHandlers.Add(el);

					if (!(el is StructuralConnectionHandler))
						list.Add(new Tuple<ElementId, long, Element>(referenceSelected.ElementId, beam.ASId, el));
				}

				t.Commit();
			}

			selection.SelectedRevitBeams = list;

			selection.ConnectionElements = connHandlers;

			return selection;
		}

		/// <summary>
		/// Source https://forums.autodesk.com/t5/advance-steel-forum/how-to-get-revit-object-id-from-advance-steel-object-id/td-p/10686071
		/// </summary>
		/// <param name="eRef"></param>
		/// <returns></returns>
		public static FilerObject GetFilerObject(Autodesk.Revit.DB.Document doc, Reference eRef)
		{
			FilerObject filerObject = null;
			Autodesk.AdvanceSteel.DocumentManagement.Document dwg = DocumentManager.GetCurrentDocument();
			if (dwg != null)
			{

				Autodesk.AdvanceSteel.DocumentManagement.OpenDatabase bdb = dwg.CurrentDatabase;

				if (bdb != null)
				{
					// The fabrication GUID is read straight from the reference. Unlike the Element
					// overload, this one adds no fabrication information.
					Guid fabricationGuid = Autodesk.Revit.DB.Steel.SteelElementProperties.GetFabricationUniqueID(doc, eRef);
					filerObject = FilerObject.GetFilerObjectByHandle(bdb.getUidDictionary().GetHandle(fabricationGuid));
				}
			}

			return filerObject;
		}

		public Autodesk.Revit.DB.Reference GetReferenceObject(Autodesk.Revit.DB.Document doc, ObjectId objectId)
		{
			Autodesk.Revit.DB.Reference result = null;
			Autodesk.AdvanceSteel.DocumentManagement.Document dwg = DocumentManager.GetCurrentDocument();
			if (dwg != null && dwg.CurrentDatabase != null)
			{
				// This goes the other way: the Advance Steel handle opens the object, whose unique
				// ID gives the Revit reference.
				Guid fabricationGuid = FilerObject.GetFilerObjectByHandle(objectId.Handle).GetUniqueId();

				result = Autodesk.Revit.DB.Steel.SteelElementProperties.GetReference(doc, fabricationGuid);
			}

			return result;
		}

		#endregion
		internal List<SelectionDescriptorRevit> GetBulkSelection(UIApplication uiApp)
		{
			Autodesk.Revit.DB.Document doc = uiApp.ActiveUIDocument.Document;

			List<Member> members = new List<Member>();
			List<Member> anchors = new List<Member>();
			List<PrideZa.BIM.Common.Plate> plates = new List<PrideZa.BIM.Common.Plate>();
			List<Weld> welds = new List<Weld>();
			List<FastenerGrid> fasteners = new List<FastenerGrid>();
			// Sets a static comparer on Item, so it affects every Item comparison made after this
			// call, not only this one.
			Item.CustomComparer = new ItemEqualityComparer();

			// With Fabrication transaction we have a chance to get information about original ADS objects behind a revit element, connected to the AS object via fabrication gus
			Dictionary<int, List<Tuple<ElementId, long, Element>>> selectedBeams = new Dictionary<int, List<Tuple<ElementId, long, Element>>>();
			List<SelectionDescriptorRevit> ssRevitSel = new List<SelectionDescriptorRevit>();
			// One fabrication transaction covers both the pick and the parsing, so filer lookups
			// can add fabrication data as they go.
			using (FabricationTransaction tr = new FabricationTransaction(doc, false, "Create bulk selection"))
			{
				List<Autodesk.Revit.DB.Reference> refsSIs = null;
				// use PickObjects to create multiple objects
				// create a list of References from PickObjects
				refsSIs = uiApp.ActiveUIDocument.Selection.PickObjects(ObjectType.Element, "Create bulk selection").ToList();
				// A System.ApplicationException thrown while parsing or sorting is swallowed, and
				// the method returns whatever descriptors were added before it.
				try
				{

					// Each picked reference gets its own tuple list and scratch descriptor.
					// ParseConnection receives both, and the descriptor's SelectedBeams are read
					// afterwards.
					foreach (var r in refsSIs)
					{
						List<Tuple<ElementId, long, Element>> list = new List<Tuple<ElementId, long, Element>>();

						SelectionDescriptorRevit s = new SelectionDescriptorRevit()
						{
							Beams = new List<ObjectId>(),
							SelectedBeams = new List<Beam>(),
							ConectedObjects = new List<ObjectId>()
						};

						// Get Revit element and convert it to FilerObject
						Element el = uiApp.ActiveUIDocument.Document.GetElement(r.ElementId);
						// Connection handlers feed members and fastener grids. Every other picked
						// element is only used if it is a weld point.
						StructuralConnectionHandler fastener = el as Autodesk.Revit.DB.Structure.StructuralConnectionHandler;
						if (fastener != null)
						{
							ParseConnection(uiApp, list, s, fastener);

							// Beams are deduplicated by ASId, so a beam shared by several
							// connections becomes one Member.
							foreach (Beam beam in s.SelectedBeams)
							{
								if (beam != null)
								{
									Beam SelBeam = beam;
									Member beamM = GetMemberItem(SelBeam);
									bool alreadyHasBeam = false;
									foreach (var m in members)
									{
										Beam b = m.Parent as Beam;
										if (b != null && b.ASId == SelBeam.ASId)
										{
											alreadyHasBeam = true;
											break;
										}
									}

									if (!alreadyHasBeam)
									{
										members.Add(beamM);
									}
								}

							}

							Member memberSel = null;
							// Picks the first selected beam whose ASId is not the first entry of
							// any connection list stored so far. For example, with beams A and B
							// where A already heads a stored list, B is chosen. If every beam is
							// taken, the loop breaks with the last beam chosen.
							if (s.SelectedBeams.Count > 0)
							{
								int i = 0;
								var SelBeam = s.SelectedBeams[i];
								while (selectedBeams.Values.ToList().Exists(b => b[0].Item2 == SelBeam.ASId))
								{
									i++;

									if (i >= s.SelectedBeams.Count)
										break;

									SelBeam = s.SelectedBeams[i];
								}

								memberSel = GetMemberItem(SelBeam);

								// A handler with an Advance Steel counterpart uses that object's
								// center point. Otherwise only a handler named Generic Connection
								// is used, through its Revit origin.
								var strHandler = GetFilerObject(fastener, uiApp.ActiveUIDocument.Document) as AutoConstructionObject;

								if (strHandler != null)
								{
									// For a single-beam connection, the beam end nearer the
									// connection center is moved to that center. For example, with
									// a start at (0,0,0), an end at (3000,0,0) and the center at
									// (10,0,0), the start is nearer, so the placeholder runs from
									// (10,0,0) to (3000,0,0).
									if (s.SelectedBeams.Count == 1)
									{
										Point3d ptS = s.SelectedBeams[0].GetPointAtStart();
										Point3d ptE = s.SelectedBeams[0].GetPointAtEnd();
										if (ptS.DistanceTo(strHandler.CenterPoint) < ptE.DistanceTo(strHandler.CenterPoint))
										{
											ptS = new Point3d(strHandler.CenterPoint.x, strHandler.CenterPoint.y, strHandler.CenterPoint.z);
										}
										else
										{
											ptE = new Point3d(strHandler.CenterPoint.x, strHandler.CenterPoint.y, strHandler.CenterPoint.z);
										}
										// The StraightBeam built from zero points and a zero
										// vector only carries the FakeAnchorItem profile name as a
										// marker. Position, LCS and cross-section bounds come from
										// the chosen member.
										Member fakeAnchor = new Member(new StraightBeam(FakeAnchorItem, new Point3d(), new Point3d(), new Vector3d()), memberSel.LCS,
											new GALVENO.Geometry3D.Point3D(ptS.x, ptS.y, ptS.z), new GALVENO.Geometry3D.Point3D(ptE.x, ptE.y, ptE.z), memberSel.CrossSectionBounds);
										
										anchors.Add(fakeAnchor);
									}

									// Transform matrix before the connection element translation
									Matrix44 g44 = new Matrix44()
									{
										Origin = new Point3D(strHandler.CenterPoint.x, strHandler.CenterPoint.y, strHandler.CenterPoint.z),
									};
									Vector3D xVec = new Vector3D();
									Matrix44 m44 = g44;
									xVec.DirectionX = memberSel.LCS.AxisX.DirectionX;
									xVec.DirectionY = memberSel.LCS.AxisX.DirectionY;
									xVec.DirectionZ = memberSel.LCS.AxisX.DirectionZ;
									m44.AxisX = xVec;
									Vector3D yVec = new Vector3D();
									Matrix44 m441 = g44;
									yVec.DirectionX = memberSel.LCS.AxisY.DirectionX;
									yVec.DirectionY = memberSel.LCS.AxisY.DirectionY;
									yVec.DirectionZ = memberSel.LCS.AxisY.DirectionZ;
									m441.AxisY = yVec;
									Vector3D zVec = new Vector3D();
									Matrix44 m442 = g44;
									zVec.DirectionX = memberSel.LCS.AxisZ.DirectionX;
									zVec.DirectionY = memberSel.LCS.AxisZ.DirectionY;
									zVec.DirectionZ = memberSel.LCS.AxisZ.DirectionZ;
									m442.AxisZ = zVec;
									Matrix44 gMASS = g44;

									// The grid's parent is the Revit handler, which lets the joint
									// loop below map each sorted fastener back to its connection.
									fasteners.Add(new FastenerGrid(fastener, gMASS, new List<GALVENO.Geometry3D.Point3D>() { new GALVENO.Geometry3D.Point3D(strHandler.CenterPoint.x, strHandler.CenterPoint.y, strHandler.CenterPoint.z) }));
								}
								// From documentation = generic connection has to be selected when is unchanged.
								// Generic connection should not have any predefined welds etc.
								else if(fastener.Name == "Generic Connection")
								{
									// The origin is in Revit feet; it is scaled by FEETTOMM to
									// millimetres for both the matrix origin and the grid point.
									XYZ origin = fastener.GetOrigin();
									double tol = FEETTOMM;
									// Transform matrix before the connection element translation
									Matrix44 g44 = new Matrix44()
									{
										Origin = new Point3D(origin.X * tol, origin.Y * tol, origin.Z * tol),
									};
									Vector3D xVec = new Vector3D();
									Matrix44 m44 = g44;
									xVec.DirectionX = memberSel.LCS.AxisX.DirectionX;
									xVec.DirectionY = memberSel.LCS.AxisX.DirectionY;
									xVec.DirectionZ = memberSel.LCS.AxisX.DirectionZ;
									m44.AxisX = xVec;
									Vector3D yVec = new Vector3D();
									Matrix44 m441 = g44;
									yVec.DirectionX = memberSel.LCS.AxisY.DirectionX;
									yVec.DirectionY = memberSel.LCS.AxisY.DirectionY;
									yVec.DirectionZ = memberSel.LCS.AxisY.DirectionZ;
									m441.AxisY = yVec;
									Vector3D zVec = new Vector3D();
									Matrix44 m442 = g44;
									zVec.DirectionX = memberSel.LCS.AxisZ.DirectionX;
									zVec.DirectionY = memberSel.LCS.AxisZ.DirectionY;
									zVec.DirectionZ = memberSel.LCS.AxisZ.DirectionZ;
									m442.AxisZ = zVec;

									Matrix44 gGenericConnection = g44;

									fasteners.Add(new FastenerGrid(fastener, gGenericConnection, new List<GALVENO.Geometry3D.Point3D>() { new GALVENO.Geometry3D.Point3D(origin.X * tol, origin.Y * tol, origin.Z * tol) }));
								}
							}

							// We need save the selected beams for the connection to be resent exported again
							selectedBeams[fastener.Id.IntegerValue] = list;
						}
						else
						{
							// Non-handler elements are used only when their Advance Steel object
							// is a WeldPoint; everything else picked is ignored.
							Autodesk.AdvanceSteel.Modelling.WeldPoint weldPtBeam = GetFilerObject(uiApp.ActiveUIDocument.Document.GetElement(el.Id), uiApp.ActiveUIDocument.Document) as Autodesk.AdvanceSteel.Modelling.WeldPoint;

							if (weldPtBeam != null)
							{
								// Only on-site connected objects are requested.
								weldPtBeam.GetConnectedObjects(out IEnumerable<ObjectId> objIdsConnected, Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement.eAssemblyLocation.kOnSite);
								List<Item> connecetdIems = new List<Item>();
								foreach (ObjectId id in objIdsConnected)
								{
									FilerObject obj = DatabaseManager.Open(id);
									// Plates and beams become items; connected objects of any
									// other kind are skipped.
									if (obj.IsKindOf(FilerObject.eObjectType.kAnyPlate) || obj.IsKindOf(FilerObject.eObjectType.kBeam))
									{
										Plate pl = obj as Plate;
										if (pl != null)
										{
											connecetdIems.Add(GetPlateItem(pl));
										}

										Beam be = obj as Beam;
										if (be != null)
										{
											connecetdIems.Add(GetMemberItem(be));
										}
									}
								}

								// A weld needs at least two items, and only the first two are
								// joined. With one item or none, the weld point adds nothing.
								if (connecetdIems.Count > 1)
								{
									welds.Add(new Weld(weldPtBeam, connecetdIems[0], connecetdIems[1]));
								}
							}
						}
					}

					// Placeholders are appended only after every pick, so the ASId dedup loop
					// above never compares against them.
					members.AddRange(anchors);


					SorterData data = new SorterData()
					{
						Members = members,
						Plates = plates,
						Welds = welds,
						Fasteners = fasteners
					};

					ItemsSorter s2 = new ItemsSorter();
					SorterSettings settings = new SorterSettings
					{
						EnlargeNodeXin = 1.4,
						EnlargeNodeXout = 1.4,
						EnlargeNodeY = 1.5,
						EnlargeNodeZ = 1.5,
					};
					// The sorter groups the collected members, welds and fastener grids into
					// joints, and each joint becomes one descriptor below.
					var joints = s2.Sort(data, settings);

					foreach (Joint j in joints.Joints)
					{
						// ConnectionPoint is the joint location, and ConectedObjects starts with
						// the ObjectIds of the joint's plates.
						SelectionDescriptorRevit s = new SelectionDescriptorRevit()
						{
							Beams = new List<ObjectId>(),
							ConnectionPoint = new Point3d(j.Location.X, j.Location.Y, j.Location.Z),
							SelectedBeams = new List<Beam>(),
							ConectedObjects = j.Plates.Select(p => (ObjectId)p.Parent).ToList(),
						};

						// Real members go to Beams as ObjectIds, and the next loop adds the same
						// members to SelectedBeams as Beam objects. The Beam cast holds because
						// every non-placeholder Member here was built by GetMemberItem from a
						// Beam.
						foreach (Member m in j.Members)
						{
							FilerObject obj = m.Parent as FilerObject;
							if (obj != null)
							{
								StraightBeam fakeAnchor = obj as StraightBeam;
								if (fakeAnchor == null || fakeAnchor.ProfName != FakeAnchorItem)
								{
									s.Beams.Add(obj.GetObjectId());
								}
							}
						}

						foreach (Member m in j.Members)
						{
							FilerObject obj = m.Parent as FilerObject;
							if (obj != null)
							{
								StraightBeam fakeAnchor = obj as StraightBeam;
								if (fakeAnchor == null || fakeAnchor.ProfName != FakeAnchorItem)
								{
									s.SelectedBeams.Add((Beam)m.Parent);
								}
							}
						}

						// Stiffening members, minus placeholders, are added to ConectedObjects
						// rather than Beams.
						foreach (Member m in j.StiffeningMembers)
						{
							FilerObject obj = m.Parent as FilerObject;
							if (obj != null)
							{
								StraightBeam fakeAnchor = obj as StraightBeam;
								if (fakeAnchor == null || fakeAnchor.ProfName != FakeAnchorItem)
								{
									s.ConectedObjects.Add(obj.GetObjectId());
								}
							}
						}

						List<Element> connectionElements = new List<Element>();
						List<Tuple<ElementId, long, Element>> selectedRevitBeams = new List<Tuple<ElementId, long, Element>>();
						// Each fastener whose parent is a Revit connection handler is parsed again
						// into this joint's descriptor. Then the tuple list saved for that handler
						// during the pick loop, keyed by its integer id, is appended.
						foreach (var fast in j.Fasteners)
						{
							var structHandler = fast.Parent as Autodesk.Revit.DB.Structure.StructuralConnectionHandler;
							if (structHandler != null)
							{
								connectionElements.Add(structHandler);

								ParseConnection(uiApp, selectedRevitBeams, s, structHandler);

								selectedRevitBeams.AddRange(selectedBeams[structHandler.Id.IntegerValue]);
							}
						}

						s.ConnectionElements = connectionElements;

						s.SelectedRevitBeams = selectedRevitBeams;

						ssRevitSel.Add(s);
					}

				}
				catch (System.ApplicationException)
				{
				}

			}

			return ssRevitSel;
		}

		private PrideZa.BIM.Common.Plate GetPlateItem(FilerObject obj)
		{
			Plate part = obj as Plate;
			// The static type Plate selects the CreateMatrix overload that shifts the origin
			// through the plate thickness.
			Matrix44 matrix = CreateMatrix(part);
			List<IPoint3D> contourplatePoints = GetContourPlatePoints(part);
			PrideZa.BIM.Common.Plate item = new PrideZa.BIM.Common.Plate(part, matrix, contourplatePoints, part.Thickness);
			return item;
		}

		private static Member GetMemberItem(Autodesk.AdvanceSteel.Modelling.Beam beam)
		{
			Matrix44 mb = CreateMatrix(beam);

			Point3d lPoint1_1 = beam.GetPointAtStart();
			Point3d lPoint1_2 = beam.GetPointAtEnd();

			Point3D pt1 = new Point3D(lPoint1_1.x, lPoint1_1.y, lPoint1_1.z);
			Point3D pt2 = new Point3D(lPoint1_2.x, lPoint1_2.y, lPoint1_2.z);

			// The profile type is found by the beam's profile name; its geometric extents give the
			// cross-section rectangle in the section plane.
			ProfileType pType = ProfilesManager.GetProfileType(new ProfileName(beam.ProfName));
			string name = pType.RunName;
			pType.GetGeometricalData(ProfileType.eCommonData.kWidth);
			pType.GetGeometricalData(ProfileType.eCommonData.kDepth);

			Point3d minExtent;
			Point3d maxExtent;
			pType.GetGeomExtents(out minExtent, out maxExtent);
			System.Windows.Rect size = new System.Windows.Rect(new System.Windows.Point(minExtent.x, minExtent.y), new System.Windows.Point(maxExtent.x, maxExtent.y));
			// Rect.Inflate grows each side, so the width grows by twice |Offsets.y| and the height
			// by twice |Offsets.x|. For example, a 200 × 100 section with offsets x = 10, y = -20
			// becomes 240 × 120.
			size.Inflate(Math.Abs(beam.Offsets.y), Math.Abs(beam.Offsets.x));

			// The Member keeps the beam as its parent, which is what the joint loops later cast
			// back.
			Member item = new Member(beam, mb, pt1, pt2, size);
			return item;
		}

		static Matrix44 CreateMatrix(Autodesk.AdvanceSteel.Modelling.Plate part)
		{
			Point3d axisPoint3d;
			Vector3d axisDir1;
			Vector3d axisDir2;
			Vector3d axisDir3;
			// The plate CS gives an origin and three axes, with the third axis normal to the
			// plate.
			part.CS.GetCoordSystem(out axisPoint3d, out axisDir1, out axisDir2, out axisDir3);

			System.Windows.Media.Media3D.Point3D near = new System.Windows.Media.Media3D.Point3D(axisPoint3d.x, axisPoint3d.y, axisPoint3d.z);
			System.Windows.Media.Media3D.Vector3D dir1 = new System.Windows.Media.Media3D.Vector3D(axisDir1.x, axisDir1.y, axisDir1.z);
			System.Windows.Media.Media3D.Vector3D dir2 = new System.Windows.Media.Media3D.Vector3D(axisDir2.x, axisDir2.y, axisDir2.z);
			System.Windows.Media.Media3D.Vector3D dir3 = new System.Windows.Media.Media3D.Vector3D(axisDir3.x, axisDir3.y, axisDir3.z);

			double portioning = part.Portioning;
			// The origin moves along the normal by (Portioning − 0.5) × Thickness, and the sign
			// flips when the top is not on +Z. For example, thickness 20 with Portioning 1 and top
			// on +Z moves it +10, while Portioning 0.5 leaves it in place.
			near = near + (part.TopIsZPositive ? 1 : -1) * (portioning - 0.5) * part.Thickness * dir3;

			System.Windows.Media.Media3D.Vector3D tmp = new System.Windows.Media.Media3D.Vector3D(near.X, near.Y, near.Z);
			GALVENO.Geometry3D.Point3D origin1 = new GALVENO.Geometry3D.Point3D(tmp.X, tmp.Y, tmp.Z);
			GALVENO.Geometry3D.Vector3D directionX = new GALVENO.Geometry3D.Vector3D(dir1.X, dir1.Y, dir1.Z);
			directionX = directionX.Normalize;
			GALVENO.Geometry3D.Vector3D directionY = new GALVENO.Geometry3D.Vector3D(dir2.X, dir2.Y, dir2.Z);

			directionY = directionY.Normalize;

			// Only the normalized X and Y directions are passed with the origin.
			Matrix44 returnMatrix = new Matrix44(origin1, directionX, directionY);
			return returnMatrix;
		}

		static Matrix44 CreateMatrix(Autodesk.AdvanceSteel.ConstructionTypes.ActiveConstructionElement part)
		{
			Point3d axisPoint3d;
			Vector3d axisDir1;
			Vector3d axisDir2;
			Vector3d axisDir3;
			// Unlike the plate overload, the origin is taken unchanged from the coordinate system.
			part.CS.GetCoordSystem(out axisPoint3d, out axisDir1, out axisDir2, out axisDir3);

			GALVENO.Geometry3D.Point3D origin1 = new GALVENO.Geometry3D.Point3D(axisPoint3d.x, axisPoint3d.y, axisPoint3d.z);

			GALVENO.Geometry3D.Vector3D directionX1 = new GALVENO.Geometry3D.Vector3D(axisDir1.x, axisDir1.y, axisDir1.z);
			directionX1 = directionX1.Normalize;
			GALVENO.Geometry3D.Vector3D directionY1 = new GALVENO.Geometry3D.Vector3D(axisDir2.x, axisDir2.y, axisDir2.z);
			directionY1 = directionY1.Normalize;

			Matrix44 returnMatrix = new Matrix44(origin1, directionX1, directionY1);
			return returnMatrix;
		}

		static Matrix44 CreateMatrix(Autodesk.AdvanceSteel.Modelling.Beam part)
		{
			Point3d axisP1;
			Vector3d axisDir1;
			Vector3d axisDir2;
			Vector3d axisDir3;
			part.CS.GetCoordSystem(out axisP1, out axisDir1, out axisDir2, out axisDir3);

			GALVENO.Geometry3D.Point3D origin1 = new GALVENO.Geometry3D.Point3D(axisP1.x, axisP1.y, axisP1.z);

			GALVENO.Geometry3D.Vector3D directionX = new GALVENO.Geometry3D.Vector3D(axisDir1.x, axisDir1.y, axisDir1.z).Normalize;
			GALVENO.Geometry3D.Vector3D directionYFin = new GALVENO.Geometry3D.Vector3D(axisDir2.x, axisDir2.y, axisDir2.z).Normalize;
			// The third vector is the normalized product of the normalized X and Y directions. It
			// is passed in the order X, product, Y to the four-argument Matrix44 constructor.
			GALVENO.Geometry3D.Vector3D directionXFin = (directionX * directionYFin).Normalize;
			Matrix44 returnMatrix = new Matrix44(origin1, directionX, directionXFin, directionYFin);
			return returnMatrix;
		}
	}
}
