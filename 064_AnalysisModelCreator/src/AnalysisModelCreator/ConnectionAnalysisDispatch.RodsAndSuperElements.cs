/*
 * Builds the analysis-model parts that stand in for connected members. AddRodElements turns each
 * rod member that is not a cleat into a chain of bar elements and couples its end node to a
 * reference node by an RBE2. AddSupperElements turns each non-rod member with supported edges into
 * one CBcond per end position, whose edges are consecutive mesh nodes along the supported plate
 * edges and whose RC fields point to edges reached by welds. Both share the lastElemen1DId counter
 * with every element and condition created here, and they read mesh maps such as MapLineNodes and
 * MapStructuralElem2D without filling them. SetFullCondLength and SetReductedLength later
 * overwrite the Multiply factor of every CBcond already added.
 */
namespace AnalysisModelCreator
{
	using AnalysisModel;
	using AnalysisModelCreator;
	using AnalysisModelCreatorConnection;
	using GALVENO;
	using GALVENO.Geometry2D;
	using GALVENO.Geometry3D;
	using GALVENO.StructModel.Libraries.CrossSection;
	using GALVENO.StructModel.Structure;
	using SyneLin.Connections;
	using SyneLin.Connections.Commands;
	using SyneLin.Connections.Model;
	using PrideZa.ConnectionBasicTypes;
	using PrideZa.Diagnostics;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GALVENO.DataModel;
    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {        
		#region Public Methods

		/// <summary>
		/// For each rod beam except cleats, this creates the end nodes, a bar chain, one bar
		/// property, an RBE2 from a reference node to the end node, and the reference-point entry.
		/// After the loop, every bar that CreateRods has collected in the eigbIgnoreList field is
		/// copied into the model's EigbIgnoreList.
		/// </summary>
		public void AddRodElements(IAnalysisModel analysisModel, IConnectionModel connectionModel)
		{
			// adds property if not already there
			IDictionary<GALVENO.StructModel.Libraries.Material.IMaterial, int> mapMaterials = GetMappedMaterials(connectionModel);
			// The materials container is registered before any rod property is built, because
			// CreateRodsProperty resolves material IDs through the model's MapMaterials.
			base.AddMaterialsContainer((analysisModel as AnalysisModelK2), mapMaterials.Keys);

			foreach (var beam in connectionModel.Beams)
			{
				if (beam.Value.IsRod() && beam.Value.BeamType != BeamType.Cleat)
				{
					// get nodes
					IPolyLine3D poly = beam.Value.ReferenceLine;
					// The chain runs between the start of the first segment and the end of the
					// last one. CreateRods spaces its nodes on the frame built from these two
					// nodes, so any bends in the reference line are not followed.
					Node begNode = base.AddAnalysisNode(poly.Segments.First().StartPoint, analysisModel);
					Node endNode = base.AddAnalysisNode(poly.Segments.Last().EndPoint, analysisModel);

					double lengthConnectedZone = 0.100; // in m
					double midSize = 0.030;
					// filling lengthConnectedZone and element size
					GetLengthConnectedZone(connectionModel, beam.Value, out lengthConnectedZone, out midSize);

					PhysicalType1DGeneral rodsPElem = CreateRodsProperty(analysisModel, beam.Value.CrossSection, (analysisModel as AnalysisModelK2).MapMaterials);
					// Every bar of this rod's chain refers to this single property ID.
					int rodPropID = base.AddPhysicalTypes1D(rodsPElem, analysisModel);
					
					
					IList<IFemElement1D> elems1D = CreateRods(analysisModel, begNode, endNode, lengthConnectedZone, midSize, rodPropID);
					
					analysisModel.FemElements1D.AddRange(elems1D);
					// The key is derived from the beam Id by StructRodId, so the elements are
					// stored under a rod-specific key rather than the raw beam Id.
					analysisModel.MapStructuralElem1D.Add(AnalysisModelOperation.StructRodId(beam.Value.Id), elems1D);
					

					// add rbe2 with local coordinate system of part - structural reference	
					IPoint3D structuralReference = SetOriginPossition(beam.Value, connectionModel);   // relative point to the part
					Node sReferenceNode = base.AddAnalysisNode(structuralReference, analysisModel);
					// The reference node gets the member's LCS as its coordinate system, so
					// results at this node are expressed in the part's axes.
					sReferenceNode.McID = base.AddNodeCoordSystem(analysisModel, beam.Value.LCS);
					// The RBE2 uses the reference node as its independent grid and the chain's end
					// node as its dependent node. Component numbers 123456 tie all three
					// translations and all three rotations.
					Rbe2 rbe2 = new Rbe2();
					// This counter is shared with the bars and the CBconds, so IDs stay unique
					// across all of them.
					rbe2.ID = lastElemen1DId++;
					rbe2.GridNode = (sReferenceNode).Id;
					rbe2.ComponentNumbers = "123456";
					rbe2.GridNodes.Add((endNode).Id);
					(analysisModel as AnalysisModelK2).Rbes.Add(rbe2);

					// for the output
					IDictionary<int, Node> refpts = new Dictionary<int, Node>();
					// Key 1 marks the end point, matching the 0/1 start/end keys that
					// AddSupperElements uses in MapReferencePoints.
					refpts.Add(1, sReferenceNode);
					(analysisModel as AnalysisModelK2).MapReferencePoints.Add(beam.Value.Id, refpts);

					// coordinate system of the connection reference				
					endNode.McID = base.AddNodeCoordSystem(analysisModel, beam.Value.LCS);

					ConnectSpcFreeX(refpts.Values.ToHashSet(), analysisModel);
					analysisModel.MapedNodes.Clear();
				}

			}

			analysisModel.MapedNodes.Clear();

			// save eigenBuckling ignored elements
			if (eigbIgnoreList.Any())
			{
				// The list is created only when at least one bar was collected; it then holds the
				// ID of the last bar of each chain.
				analysisModel.EigbIgnoreList = CreateElemList(analysisModel);
				foreach (var lastBarRodElem in eigbIgnoreList)
				{
					analysisModel.EigbIgnoreList.Items.Add(lastBarRodElem.ID);
				}
			}
		}

		/// <summary>
		/// This sets the zone length to the longest Line1 among the welds that GetRODparts resolves
		/// to this beam, with a floor of 0.020. The element size comes from the plate of that
		/// longest weld. For example, welds of 0.015 and 0.080 give a zone of 0.080 and that weld
		/// plate's size.
		/// </summary>
		private void GetLengthConnectedZone(IConnectionModel connectionModel, IConnectedBeam connectedBeam, out double lengthConnectedZone, out double sizeElement)
		{
			lengthConnectedZone = 0.020; // minimal length = 20 mm
			sizeElement = 0.01;
			double length = 0;
			foreach (var weld in connectionModel.Welds)
			{
				// filter the connected parts of rod
				IConnectedBeam connectedBeamInWeld = null;
				IPlate plateInWeld = null;
				if (AnalysisModelCreatorOperations.GetRODparts(weld.Value, ref connectedBeamInWeld, ref plateInWeld) == true && connectedBeamInWeld == connectedBeam)
				{
					length = GeomOperation.GetLength(weld.Value.AdaptedGeometry.Line1);
					// Because the comparison is strict, a later weld of equal length does not
					// replace the size taken from the first one.
					if (lengthConnectedZone < length)
					{
						lengthConnectedZone = length;
						platesElemSize.TryGetValue(plateInWeld.UniqueId, out sizeElement);
					}
				}
			}
		}


		/// <summary>
		/// Create rod elements between two nodes
		/// </summary>
		/// <param name="analysisModel"></param>
		public IList<IFemElement1D> CreateRods(IAnalysisModel analysisModel, Node begNode, Node endNode, double lengthConnectedZone, double sizeElementConnectedZone, int rodPropID)
		{
			IList<IFemElement1D> elems1D = new List<IFemElement1D>();
			// The zone is extended by one element size. With zone 0.080 and size 0.010 the limit
			// becomes 0.090, so nodes are placed at 0.01, 0.02, … up to about 0.09; accumulated
			// floating-point steps can drop the last one.
			lengthConnectedZone = lengthConnectedZone + sizeElementConnectedZone;
			// Intermediate points are built as (z, 0, 0) in this frame, so they lie on its local x
			// axis starting at begNode.
			IMatrix44 lcsZone = GeomOperation.GetLCSMatrix(begNode, endNode);
			IList<Node> nodes1D = new List<Node>();
			nodes1D.Add(begNode);
			// filling node elements
			Double zCoord = sizeElementConnectedZone;
			for (; zCoord <= lengthConnectedZone; zCoord = zCoord + sizeElementConnectedZone)
			{
				IPoint3D cubeNodeLocal = new Point3D(zCoord, 0, 0);
				IPoint3D cubeNodeGlobal = lcsZone.TransformToGCS(cubeNodeLocal);
				Node nNode = base.AddAnalysisNode(cubeNodeGlobal, analysisModel);
				nodes1D.Add(nNode);
			}
			// endNode is always appended after the zone nodes. The last bar therefore spans from
			// the final zone node to the rod end, however long that remaining part is.
			nodes1D.Add(endNode);
			// Filling of 1D fem elements
			for (int i = 0; i < nodes1D.Count - 1; i++)
			{
				IFemElement1D rodBeam = new FemElement1D(FemElement1DType.BAR);
				rodBeam.IdBeginNode = nodes1D[i].Id;
				rodBeam.IdEndNode = nodes1D[i + 1].Id;
				rodBeam.Length = GeomOperation.Distance(nodes1D[i], nodes1D[i + 1]);
				rodBeam.IdPhysicalType1D = rodPropID;
				rodBeam.ID = lastElemen1DId++;
				// Every bar gets the same orientation vector, taken from the frame's Y axis, and
				// uses it for both its direction and its principal direction.
				rodBeam.DirectionX = lcsZone.AxisY.DirectionX;
				rodBeam.DirectionY = lcsZone.AxisY.DirectionY;
				rodBeam.DirectionZ = lcsZone.AxisY.DirectionZ;
				rodBeam.DirectionXPrinciple = rodBeam.DirectionX;
				rodBeam.DirectionYPrinciple = rodBeam.DirectionY;
				rodBeam.DirectionZPrinciple = rodBeam.DirectionZ;

				elems1D.Add(rodBeam);
			}
			// Only the last bar, the one ending at endNode, is recorded for the eigen-buckling
			// ignore list.
			if (elems1D.Any())
			{
				this.eigbIgnoreList.Add(elems1D.LastOrDefault());
			}

			return elems1D;
		}

		/// <summary>
		/// This copies the section characteristics into a 1D property: torsion It goes to Ixx, Ix
		/// to Iyy and Iy to Izz. Shear factors are the shear areas divided by A. The material comes
		/// only from the first section component; an unmapped material leaves the ID at 0.
		/// </summary>
		private PhysicalType1DGeneral CreateRodsProperty(IAnalysisModel analysisModel, ICrossSection css, IDictionary<GALVENO.StructModel.Libraries.Material.IMaterial, int> mapMaterials)
		{
			PhysicalType1D pelem = new PhysicalType1D();
			ICssCharacteristics charact = css.CssCharact;
			pelem.AreaCrosssection = charact.A;
			pelem.Ixx = charact.It;
			pelem.Iyy = charact.Ix;
			pelem.Izz = charact.Iy;
			pelem.ShearFactorY = (double)charact.Av1 / (double)charact.A;
			pelem.ShearFactorZ = (double)charact.Av2 / (double)charact.A;
			var component = (css).Components.Items[0];
			mapMaterials.TryGetValue(component.Material, out int mapMaterID);
			pelem.IdMaterial = mapMaterID;

			base.AddPhysicalTypes1D(pelem, analysisModel);
			return pelem;
		}

		public static void SetFullCondLength(IAnalysisModel analysisModel)
		{
			foreach (var cbcond in ((analysisModel as AnalysisModelK2).CBconds))
			{
				// A non-positive Multiply in the mesh setup falls back to 4.
				cbcond.Multiply = analysisModel.MeshSetupData.Multiply > 0? analysisModel.MeshSetupData.Multiply : 4;
			}
		}

		/// <summary>
		/// Multiply is set to half the unit length, against 1.0 at creation and the full-length
		/// value set by SetFullCondLength.
		/// </summary>
		public static void SetReductedLength(IAnalysisModel analysisModel)
		{
			foreach (var cbcond in ((analysisModel as AnalysisModelK2).CBconds))
			{
				cbcond.Multiply = 0.5;
			}
		}


		#region Supper element section (TEXTUAL USE POINT CONSTRAINS)

		/// <summary>
		/// AddSupperElements NEW
		/// </summary>
		/// <param name="analysisModel"></param>
		public void AddSupperElements(IAnalysisModel analysisModel, IConnectionModel connectionModel)
		{
			// 1. resipe supported edges
			// 2. check the CBConds
			// 3. check the weldbars

			AnalysisModelK2 analysisModelK2 = analysisModel as AnalysisModelK2;

			foreach (var conbeam in connectionModel.Beams)
			{
				// Only non-rod members with a SupportedEdges collection get super elements.
				if (!conbeam.Value.IsRod() && conbeam.Value.SupportedEdges != null)
				{
					// calculate structural position
					// structural reference where the load should be applied:
					IPoint3D structuralPossition = SetOriginPossition(conbeam.Value, connectionModel);   // relative point to the part 

					IDictionary<int, Node> refpts = new Dictionary<int, Node>(); // end id
					// An existing entry for this beam is kept, so the reference points collected
					// below are stored only when this call created the entry.
					if (!analysisModelK2.MapReferencePoints.ContainsKey(conbeam.Value.Id))
					{
						analysisModelK2.MapReferencePoints.Add(conbeam.Value.Id, refpts);
					}

					ConnectedBeam conBeam = conbeam.Value as ConnectedBeam;
					if (conBeam != null)
					{
						IBeamProperties beamProperties = conBeam.GetBeamProperties();
						if (beamProperties != null)
						{
							int supportCode = beamProperties.SupportCode;
							SegmentEndBehaviorType segmentEndBehavior = beamProperties.SegmentEndBehavior;

							bool isContinuous = ConnectedBeamTools.IsContinuous(conbeam.Value);

							// Each returned position (0 start, 1 end) gets its own reference node
							// and its own CBcond.
							IList<int> numEdge = GetNumEnds(conbeam.Value.SupportedEdges);

							foreach (int position in numEdge)
							{

								// Add node
								Node mem1DSuport = base.AddAnalysisNode(structuralPossition, analysisModel);
								refpts.Add(position, mem1DSuport); // 0 - start, 1 - ends

								// The first node created for a beam becomes its load reference
								// node.
								if (!analysisModel.MapBeamReferenceNode.ContainsKey(conbeam.Value.Id))
								{
									// load be applied to this point during the input
									analysisModel.MapBeamReferenceNode.Add(conbeam.Value.Id, mem1DSuport);
								}

								IMatrix44 lcs = CreateSeSystem(conbeam.Value, position);


								// MODEL Creation
								CBcond cbcond = new CBcond();
								cbcond.ID = lastElemen1DId++;
								// The unit length is the larger of the section's bounding width
								// and height, so a 0.2 × 0.3 section gives 0.3.
								cbcond.UnitLength = Math.Max(conbeam.Value.CrossSection.Bounds.Width, conbeam.Value.CrossSection.Bounds.Height);
								cbcond.Multiply = 1.0;
								cbcond.ND = 10;

								cbcond.GC = mem1DSuport.Id;

								// The CBcond's coordinate system is the member LCS, possibly
								// turned by CreateSeSystem for this end.
								cbcond.CID = base.AddNodeCoordSystem(analysisModel, lcs);
								cbcond.Edges = new List<Edge>();

								IDictionary<int, Tuple<IPoint3D, IPoint3D>> mapEdges = new Dictionary<int, Tuple<IPoint3D, IPoint3D>>();

								// all edge plates are needed before the welds are processed
								IList<IPlate> edgePlates = conbeam.Value.SupportedEdges.Select(b => b.Plate).ToList();

								foreach (SupportedEdge suppEdge in conbeam.Value.SupportedEdges)
								{
									// A missing plate stops the scan of the remaining edges for
									// this position, not just this edge.
									if (suppEdge.Plate == null)
									{
										ideaLogger.LogWarning($"SupportedEdge.Plate property is null");
										break;
									}

									// Only edges whose Position converts to the current position
									// number add constraints and edges to this CBcond.
									Int32 de = Convert.ToInt32(suppEdge.Position);
									if (position == de)
									{
										SetConstrainPoints(conbeam.Value, mem1DSuport, analysisModel, IsMaxCapacity(analysisModel), HasTwoEdgePositions(numEdge), IsEndEdgePosition(position));
										AddCondEdges(cbcond, conbeam.Value, suppEdge, mapEdges, edgePlates, analysisModel, connectionModel);
									}

								}

								// A CBcond with no edges is dropped, though its ID has already
								// been taken from the counter.
								if (cbcond.Edges.Count > 0)
								{
									// RC references can only be set after all edges exist, because
									// they are indices into the complete edge list.
									UpdateEdges(cbcond.Edges, mapEdges);

									(analysisModel as AnalysisModelK2)?.CBconds.Add(cbcond);
								}
							}
						}
					}
				}
			}
		}
		private bool IsMaxCapacity(IAnalysisModel analysisModel)
		{
			return analysisModel.MeshSetupData.AnalysisCheck == 2;
		}
		private bool HasTwoEdgePositions(IList<int> edgePosstions)
		{
			return edgePosstions.Count == 2;
		}

		private bool IsEndEdgePosition(int edgePoss)
		{
			return edgePoss == 1;
		}

		/// <summary>
		/// Edges are added only when the segment's mesh nodes are in MapLineNodes. Each pair of
		/// consecutive nodes becomes one edge carrying the plate's shell ID. Three weld sources
		/// then fill mapEdges: the beam's internal welds marked UseMPC, fillet welds between two of
		/// the beam's plates (with no UseMPC check), and MPC welds from this plate to another edge
		/// plate. Each map key is a plate2 mesh node ID, and the first entry for a key wins.
		/// </summary>
		private void AddCondEdges(CBcond cbcond, IConnectedBeam beam, SupportedEdge suppEdge, IDictionary<int, Tuple<IPoint3D, IPoint3D>> mapEdges, IList<IPlate> edgePlates, IAnalysisModel analysisModel, IConnectionModel connectionModel)
		{
			ISegment3D edgeSegment = suppEdge.Segment;
			IList<IPoint3D> segPoints = null;
			if (analysisModel.MapLineNodes.TryGetValue(edgeSegment, out segPoints))
			{
				IList<int> edgePointsIDs = segPoints.Select(p => (p as IModelItem).Id).ToList();
				GetPlateShell(analysisModel, suppEdge.Plate.UniqueId, out IPshell plateShell);
				for (int i = 0; i < edgePointsIDs.Count - 1; i++)
				{
					cbcond.Edges.Add(new Edge() { GE1 = edgePointsIDs[i], GE2 = edgePointsIDs[i + 1], PD = plateShell.ID });
				}


				foreach (var weld in beam.InternalWelds)
				{
					if (weld.Value.UseMPC == true)
					{
						Tuple<IPoint3D, IPoint3D, int> connecteddPoints = GetconnectedPoints(weld.Value, segPoints, suppEdge.Plate, analysisModel);
						if (connecteddPoints != null && !mapEdges.ContainsKey(connecteddPoints.Item3))
						{
							mapEdges.Add(connecteddPoints.Item3, new Tuple<IPoint3D, IPoint3D>(connecteddPoints.Item1, connecteddPoints.Item2));
						}
					}
				}

				// used by the detailed fillet connection
				IList<IWeld> FilledInternalWeldsList = FilledInternalWelds(beam, connectionModel.Welds);
				foreach (var weld in FilledInternalWeldsList)
				{
					Tuple<IPoint3D, IPoint3D, int> connecteddPoints = GetconnectedPoints(weld, segPoints, suppEdge.Plate, analysisModel);
					if (connecteddPoints != null && !mapEdges.ContainsKey(connecteddPoints.Item3))
					{
						mapEdges.Add(connecteddPoints.Item3, new Tuple<IPoint3D, IPoint3D>(connecteddPoints.Item1, connecteddPoints.Item2));
					}
				}

				// Welds found here use the weld's Line2 rather than the related plate edge,
				// because innerWelds is passed as false.
				foreach (var weld in WeldsWidener(suppEdge.Plate, edgePlates, connectionModel))
				{
					if (weld.UseMPC == true)
					{
						Tuple<IPoint3D, IPoint3D, int> connecteddPoints = GetconnectedPoints(weld, segPoints, suppEdge.Plate, analysisModel, false);
						if (connecteddPoints != null && !mapEdges.ContainsKey(connecteddPoints.Item3))
						{
							mapEdges.Add(connecteddPoints.Item3, new Tuple<IPoint3D, IPoint3D>(connecteddPoints.Item1, connecteddPoints.Item2));
						}
					}
				}
			}
		}


		/// <summary>
		///  filled weld is condition -->IWeld.ConnectedParts are plates and both belong to the same part
		/// </summary>
		/// <param name="beam"></param>
		/// <param name="welds"></param>
		/// <returns></returns>
		private IList<IWeld> FilledInternalWelds(IConnectedBeam beam, IDictionary<int, IWeld> welds)
		{
			IList<IWeld> welds_list = new List<IWeld>();
			// connected welds inside the connected part
			foreach (var weldkvp in welds)
			{
				IPlate plate1 = weldkvp.Value.ConnectedParts[0] as IPlate;
				IPlate plate2 = weldkvp.Value.ConnectedParts[1] as IPlate;
				// A weld qualifies only when both connected parts are plates of this beam and its
				// type is one of the fillet types.
				if (weldkvp.Value.IsWeldTypeOneOfFilletWelds() && (beam).Plates.Values.Contains(plate1) && (beam).Plates.Values.Contains(plate2))
				{
					welds_list.Add(weldkvp.Value);
				}
			}
			return welds_list;
		}
		private IList<IWeld> WeldsWidener(IPlate widener, IList<IPlate> edgePlates, IConnectionModel connectionModel)
		{
			IList<IWeld> listW = new List<IWeld>();
			foreach (var weldkvp in connectionModel.Welds)
			{
				IPlate plate1 = weldkvp.Value.ConnectedParts[0] as IPlate;
				IPlate plate2 = weldkvp.Value.ConnectedParts[1] as IPlate;
				// Only welds whose first part is the given plate and whose second part is one of
				// the edge plates are kept. A plate listed twice in edgePlates adds the weld
				// twice; the ContainsKey check in AddCondEdges absorbs such repeats.
				if (plate1 != null && plate2 != null && plate1 == widener)
				{
					foreach (IPlate pl in edgePlates)
					{
						if (pl == plate2)
						{
							listW.Add(weldkvp.Value);
						}
					}
				}
			}
			return listW;
		}
		/// <summary>
		/// This maps every plate of each tube member to the tube's bounding width. Dictionary.Add
		/// throws if a plate UniqueId occurs twice.
		/// </summary>
		private IDictionary<int, Double> GetTubeFlags(IDictionary<int, IConnectedBeam> beams)
		{
			IDictionary<int, Double> tubeFlags = new Dictionary<int, Double>();
			foreach (var beam in beams)
			{
				if (beam.Value.IsTube())
				{
					foreach (var plate in beam.Value.Plates)
					{
						tubeFlags.Add(plate.Value.UniqueId, beam.Value.CrossSection.Bounds.Width);
					}
				}
			}
			return tubeFlags;
		}



		/// <summary>
		/// This copies the member LCS and turns it by π about its Z axis for the start end of a
		/// member placed at mid-reference-line (0.5 ± 0.001), and for both ends at position 1. Any
		/// other position keeps the LCS unchanged.
		/// </summary>
		private IMatrix44 CreateSeSystem(IConnectedBeam beam, int edgePoss)
		{
			var SElcs = new Matrix44(beam.LCS);

			if (beam.PositionOnRefLine.IsEqual(0.5, 0.001))
			{
				if (edgePoss == 0)
				{
					SElcs.Rotate(Math.PI, beam.LCS.AxisZ);
				}
			}
			else if (beam.PositionOnRefLine.IsEqual(1))
			{
				SElcs.Rotate(Math.PI, beam.LCS.AxisZ);
			}
			return SElcs;
		}
		/// <summary>
		/// Where an edge node is a key in mapEdges, the matching RC field gets the 1-based index of
		/// the edge spanned by the stored pair, and the node is added to drivedPointsRbe3.
		/// </summary>
		private void UpdateEdges(IList<Edge> edges, IDictionary<int, Tuple<IPoint3D, IPoint3D>> mapEdges)
		{
			foreach (var edge in edges)
			{
				Tuple<IPoint3D, IPoint3D> point;
				bool exist1 = mapEdges.TryGetValue(edge.GE1, out point);
				if (exist1)
				{
					edge.RC1 = EdgeInx(edges, point.Item1, point.Item2);
					drivedPointsRbe3.Add(edge.GE1);
				}

				Tuple<IPoint3D, IPoint3D> point2;
				bool exist2 = mapEdges.TryGetValue(edge.GE2, out point2);
				if (exist2)
				{
					edge.RC2 = EdgeInx(edges, point2.Item1, point2.Item2);
					drivedPointsRbe3.Add(edge.GE2);
				}
			}
		}
		/// <summary>
		/// This returns the 1-based index of the first edge whose GE1 and GE2 match the two nodes'
		/// IDs in that order, or 0 when none matches.
		/// </summary>
		private int EdgeInx(IList<Edge> edges, IPoint3D item1, IPoint3D item2)
		{
			for (int i = 0; i < edges.Count; i++)
			{
				if ((item1 as Node).Id == edges[i].GE1 && (item2 as Node).Id == edges[i].GE2)
				{
					//counted from 1
					return i + 1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Set the two points, which represent one square fem element which is connected with the weld
		/// </summary>
		/// <param name="weld">IWeld we want to find the connected square fem element for</param>
		/// <param name="segPoints">the points of the square fem element</param>
		/// <param name="edge">IPlate edge from which the square element origins and which has the same edge segment as the square element</param>
		/// <param name="analysisModel">IAnalysisModel used to get the mesh nodes of the edge plate of the weld</param>
		/// <param name="innerWelds">use the related plate edge of the weld geometry when available</param>
		/// <returns></returns>
		private Tuple<IPoint3D, IPoint3D, int> GetconnectedPoints(IWeld weld, IList<IPoint3D> segPoints, IPlate edge, IAnalysisModel analysisModel, bool innerWelds = true)
		{
			// A weld with fewer than two connected parts cannot name both plates.
			if (weld?.ConnectedParts?.Length < 2)
			{
				ideaLogger.LogDebug("Weld objet is not valid");
				return null;
			}

			// At least two mesh nodes are needed to build the edge frame and any segment.
			if (segPoints != null && segPoints.Count <= 1)
			{
				ideaLogger.LogDebug("Analysis model mesh nodes are not valid");
				return null;
			}

			IPlate plate1 = weld.ConnectedParts[0] as IPlate;
			IPlate plate2 = weld.ConnectedParts[1] as IPlate;

			if (plate1 == null || plate2 == null)
			{
				ideaLogger.LogDebug("Weld connected parts are not valid plates");
				return null;
			}

			// Only welds whose first part is the edge plate are considered; welds listed the other
			// way round return null.
			if (plate1 == edge)
			{
				// weld origin in lcs of edge and zero line
				var geomL2 = weld?.Geometry?.Line2;
				if (weld?.Geometry?.RelatedPltEdge != null && innerWelds == true)
				{
					geomL2 = new PolyLine3D();
					geomL2.Add(weld.Geometry.RelatedPltEdge);
				}

				if (geomL2 == null)
				{
					ideaLogger.LogDebug("Weld geometry is not valid");
					return null;
				}


				// The edge frame has its origin at the first mesh node and is aligned with the
				// first mesh segment. Its reference direction is the edge plate's local z axis,
				// moved to that origin.
				IPoint3D vectx = new Matrix44(edge.LCS) { Origin = segPoints[0] }.TransformToGCS(new Point3D(0, 0, 1));
				IMatrix44 edgeGCS = GeomOperation.GetLCSMatrix(segPoints[0], segPoints[1], vectx, Plane.XY);
				IPoint3D segbeg = edgeGCS.TransformToLCS(geomL2.Segments.FirstOrDefault().StartPoint);
				IPoint3D segend = edgeGCS.TransformToLCS(geomL2.Segments.Last()?.EndPoint);

				IPoint3D plateEdgeMesh = null;
				IPoint3D weldEnd = null;

				// decide which weld end has smaller y-offset in edge lcs => on the edge
				if (Math.Abs(segend.Y) < Math.Abs(segbeg.Y))
				{
					weldEnd = segend;
					plateEdgeMesh = GetPointEdge(plate2, geomL2.Segments.Last().EndPoint, analysisModel);//last

				}
				else
				{
					weldEnd = segbeg;
					plateEdgeMesh = GetPointEdge(plate2, geomL2.Segments.FirstOrDefault().StartPoint, analysisModel);//first
				}

				if (plateEdgeMesh == null || weldEnd == null)
				{
					ideaLogger.LogDebug("Mesh model points tranformation failed");
					return null;
				}

				// This assumes that local X increases along segPoints. The returned pair is the
				// first mesh segment whose X range contains the weld end; if the end falls outside
				// every segment, null is returned.
				for (int i = 0; i < segPoints.Count - 1; i++)
				{
					var p1 = edgeGCS.TransformToLCS(segPoints[i]);
					var p2 = edgeGCS.TransformToLCS(segPoints[i + 1]);
					if (p1.X <= weldEnd.X && weldEnd.X <= p2.X)
					{
						return new Tuple<IPoint3D, IPoint3D, int>(segPoints[i], segPoints[i + 1], (plateEdgeMesh as Node).Id);
					}
				}
			}
			else
			{
				//Not connected to the edge plate
				return null;
			}
			return null;
		}

		/// <summary>
		/// This scans the nodes of the plate's 2D elements and returns the first one equal to pt.
		/// It returns null when the plate has no elements in MapStructuralElem2D or no node
		/// matches.
		/// </summary>
		private IPoint3D GetPointEdge(IPlate edge, IPoint3D pt, IAnalysisModel analysisModel)
		{
			IList<IFemElement2D> ss;
			if (analysisModel.MapStructuralElem2D.TryGetValue(edge.UniqueId, out ss))
			{
				foreach (IPoint3D p in AnalysisModelOperation.MemberNodes(ss, analysisModel))
				{
					if (p.IsEqual(pt))
					{
						return p;
					}
				}
			}
			return null;
		}



		/// <summary>
		/// This copies each member's element size into target under the member Id; Dictionary.Add
		/// throws if an Id is already present.
		/// </summary>
		private void AddElementSizes(IDictionary<IMember2D, Double> source, IDictionary<int, Double> target)
		{
			foreach (var s in source)
			{
				target.Add((s.Key).Id, s.Value);
			}
		}
		#endregion

		#endregion
	}
}
