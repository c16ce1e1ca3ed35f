/*
 * Builds and updates the solver-side model. It turns line supports into per-node constraints,
 * gives 1D finite elements the stiffness zones and eccentricities of their members, fills the load
 * cases, and switches elements, constraints and springs on or off as structural items are added or
 * removed. Constraints are kept per load case in MapSinglePointConstraintLine and
 * MapSinglePointConstraint and are switched off through SinglePointsConstraintAbsented, keyed by
 * UniqueId. Finite elements are switched off through FemsElement1DAbsented. CreateInstalledSpc,
 * run at the end of GenerateLoadCases, reads these flags to list the constraints installed per
 * load case. The lastSpc counter, femElem1DStiffEcc, mapSupportCoord and mapSpringStiff are class
 * state kept between calls.
 */
using AnalysisModel;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.Services.Concrete.ServiceOne;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator
{
  /// <summary>
  ///   Class for analysis structural model
  /// </summary>
  public partial class StructuralAnalysisDispatch
  {
	/// <summary>
	/// Each load case gets its own constraint objects with distinct UniqueIds, so one support
	/// yields one set per load case. Supports whose segment is not in MapLineNodes1D get no entry.
	/// </summary>
	private void AddBeamLineSupports(IAnalysisModel analysisModel, IStructuralModel structuralModel, IEnumerable<ILoadCase> loadCases, IEnumerable<ILineSupportSegment> supports)
	{
	  IDictionary<ISegment3D, IList<IPoint3D>> mapLines = analysisModel.MapLineNodes1D;
	  foreach (ILoadCase item in loadCases)
	  {
		IDictionary<int, IList<ISinglePointConstraint>> _mapSupports = new Dictionary<int, IList<ISinglePointConstraint>>();
		// The per-load-case map is registered before it is filled, so a load case with no matching
		// support still has an empty entry.
		analysisModel.MapSinglePointConstraintLine.Add(item.Id, _mapSupports);

		foreach (ILineSupportSegment supp in supports)
		{
		  var geom1 = supp.GeoSegment;
		  if (mapLines.ContainsKey(geom1))
		  {
			IList<IPoint3D> nodes = mapLines[geom1];
			IList<ISinglePointConstraint> spc = new List<ISinglePointConstraint>();
			_mapSupports.Add(supp.Id, spc);

			// Nodes closer than a tenth of the segment length, capped at 0.1, count as the same
			// point. A segment 0.5 long gives 0.05; one 3 long gives 0.3, which is cut to 0.1.
			double tol = GeomOperation.GetLength(geom1) / 10.0;
			if (tol > 0.1)
			  tol = 0.1;

			// The last node is taken up front so it is always constrained, even when it lies
			// within tolerance of the previous kept node. An empty node list makes this index
			// fail.
			IPoint3D eb = nodes[nodes.Count - 1];
			IPoint3D last = null;
			foreach (IPoint3D node in nodes)
			{
			  // A node is kept when it is the first node, when it is the end node (compared by
			  // reference), or when it lies farther than tol from the last kept node. Because the
			  // comparison is with the last kept node, a run of close nodes collapses to its first
			  // member.
			  if (last == null || node == eb || !GeomOperation.IsEqual(node, last, tol))
			  {
				// When the node is a dependent node of an RBE2, the constraint is placed on that
				// RBE2's master GridNode instead.
				if (NodeDependend(analysisModel, ((IModelItem)node).Id, out var rbe)) // is s Rbe Node?
				{
				  var spcNew = new SinglePointConstraint();
				  spcNew.ID = item.Id;
				  spcNew.IdNode = rbe.GridNode;
				  // lastSpc advances even when the constraint is later dropped as all free, so
				  // UniqueIds can have gaps but stay distinct.
				  spcNew.UniqueId = (lastSpc++);
				  SetPropertySupport(supp as ISupportGeneral, spcNew);
				  // A constraint with every degree of freedom free is dropped from both the model
				  // list and the support's map.
				  if (!spcNew.IsAllFree())
				  {
					analysisModel.SinglePointsConstraint.Add(spcNew);
					spc.Add(spcNew);
				  }
				}
				else
				{
				  var spcNew = new SinglePointConstraint();
				  spcNew.ID = item.Id;
				  spcNew.IdNode = ((IModelItem)node).Id;
				  SetPropertySupport(supp as ISupportGeneral, spcNew);
				  spcNew.UniqueId = (lastSpc++);
				  if (!spcNew.IsAllFree())
				  {
					analysisModel.SinglePointsConstraint.Add(spcNew);
					spc.Add(spcNew);
				  }
				}

				// last moves only on kept nodes, which makes the tolerance measured from the last
				// constrained position.
				last = node;
			  }
			}
		  }
		}
	  }
	}

	/// <summary>
	/// Linear search for the first RBE2 whose master GridNode equals ind. The direct cast requires
	/// the model to be an AnalysisModelK2.
	/// </summary>
	private bool NodeMaster(IAnalysisModel analysisModel, int ind, out IRbe2 retRbe)
	{
	  foreach (Rbe2 rbe in ((AnalysisModelK2)analysisModel).Rbes)
	  {
		if (rbe.GridNode == ind)
		{
		  retRbe = rbe;
		  return true;
		}
	  }
	  retRbe = null;
	  return false;
	}

	/// <summary>
	/// Returns the first RBE2, in Rbes order, that lists ind among its dependent GridNodes.
	/// </summary>
	private bool NodeDependend(IAnalysisModel analysisModel, int ind, out IRbe2 retRbe)
	{
	  foreach (Rbe2 rbe in ((AnalysisModelK2)analysisModel).Rbes)
	  {
		foreach (int ig in rbe.GridNodes)
		{
		  if (ig == ind)
		  {
			retRbe = rbe;
			return true;
		  }
		}
	  }
	  retRbe = null;
	  return false;
	}

	/// <summary>
	/// For each member, every finite element lying on the member line gets the stiffness zone found
	/// at the element's midpoint: its stiffness type, its eccentricity and its principal axes.
	/// Elements whose ends are off the line, or whose midpoint falls in no zone, keep their values.
	/// </summary>
	public void UpdateElements1DStiffnesses(IAnalysisModel ianalysisModel, IDictionary<IMember1D, IConstantStiffnessZones> stiffnesses)
	{
	  AnalysisModelK2 analysisModel = ianalysisModel as AnalysisModelK2;
	  analysisModel.AutoSpc = false;

	  IDictionary<int, IList<IFemElement1D>> mapElements = ianalysisModel.MapStructuralElem1D;
	  // femElem1DStiffEcc is rebuilt on every call, so it holds only the members passed this time.
	  if (femElem1DStiffEcc == null)
	  {
		femElem1DStiffEcc = new Dictionary<int, FemElem1DEcc>(ianalysisModel.FemElements1D.Count);
	  }
	  else
	  {
		femElem1DStiffEcc.Clear();
	  }

	  foreach (var item in stiffnesses)
	  {
		IMember1D member = item.Key;
		// Sorting by End means a midpoint lying exactly on a boundary shared by two zones picks
		// the zone that ends there. The sequence is lazy and is sorted again for each element that
		// searches it.
		IOrderedEnumerable<IConstantStiffnessZone> sections = item.Value.OrderBy(s => s.End);
		double memberLength = GeomOperation.GetLength(member.Geometry);

		foreach (IElement1D structElem in member.Elements1D)
		{
		  if (mapElements.TryGetValue(structElem.Id, out var feList))
		  {
			foreach (IFemElement1D analysisElem in feList)
			{
			  IPoint3D beg = ianalysisModel.MapedNodes[analysisElem.IdBeginNode];
			  IPoint3D end = ianalysisModel.MapedNodes[analysisElem.IdEndNode];

			  double posBeg = 0.0;
			  double posEnd = 0.0;
			  bool isPointOnSegment1 = GeomOperation.GetRelativePosition(member.Geometry, beg, ref posBeg, 0.0001);
			  bool isPointOnSegment2 = GeomOperation.GetRelativePosition(member.Geometry, end, ref posEnd, 0.0001);

			  if (isPointOnSegment1 && isPointOnSegment2)
			  {
				// For example, posBeg 0.2 and posEnd 0.4 on a member 10 long give 0.5 * 0.6 * 10 =
				// 3.0, which matches a zone with Begin ≤ 3.0 ≤ End.
				double absPosMember = 0.5 * (posBeg + posEnd) * memberLength;
				var section = sections.FirstOrDefault(s => s.Begin <= absPosMember && absPosMember <= s.End);
				if (section != null)
				{
				  // active principal axes
				  GetPrincipalStiffnesses(section.Stiffnesses, out var eiXX, out var eiYY, out var principalAxesDelta, analysisModel.PrincipleAxisActive);

				  PhysicalType1D stiffType = new PhysicalType1D
				  {
					LocalAxisIy = section.Stiffnesses.EIy,
					LocalAxisIz = section.Stiffnesses.EIz // do not swap axis, because is done in Analysis Model on client
				  };
				  FillPhysicalType1D(stiffType, section.Stiffnesses.EAx, section.Stiffnesses.GIx, eiXX, eiYY, 1);
				  analysisElem.IdPhysicalType1D = AddPhysicalTypes1D(stiffType, analysisModel);

				  // set shear factors
				  stiffType.ShearFactorY = (section.Stiffnesses.GAy < 0) ? 1e11 : 1.0;
				  stiffType.ShearFactorZ = (section.Stiffnesses.GAz < 0) ? 1e11 : 1.0;

				  // posBeg and posEnd are overwritten here with positions relative to the
				  // structural element's own segment instead of the member. The eccentricity
				  // interpolation below uses these values.
				  GeomOperation.IsPointOnSegment(structElem.LineSegment, beg, ref posBeg, 1e-05, 0.0001, false);
				  GeomOperation.IsPointOnSegment(structElem.LineSegment, end, ref posEnd, 1e-05, 0.0001, false);

				  // this need to be done just in the case of one physical type in element,
				  // otherwise the interpolation need to be done in next possible points,
				  // that can be obtain in Analysis Model Creator,
				  // where are stored for all the intersections points along member
				  CalcInterpolatedLocalEccentricity(posBeg, posEnd, structElem, analysisElem);

				  IMatrix44 lcsMatrix = LcsFemElementNoEcc(structElem, beg, end);
				  // The additions below build on whatever eccentricities this call leaves, so it
				  // has to run first.
				  CalcGlobalEccentricity(lcsMatrix, analysisElem, beg, end);
				  // translate eccFromXX
				  Vector3D locEccFrom = new Vector3D(0, section.Stiffnesses.EccY, section.Stiffnesses.EccZ);
				  // The zone offset has no axial part, only EccY and EccZ in local axes. The same
				  // global vector is added to both ends, so the element is shifted parallel to
				  // itself.
				  Vector3D eccFrom = lcsMatrix.TransformToGCS(locEccFrom);
				  analysisElem.EccentricityBeginX = analysisElem.EccentricityBeginX + eccFrom.DirectionX;
				  analysisElem.EccentricityBeginY = analysisElem.EccentricityBeginY + eccFrom.DirectionY;
				  analysisElem.EccentricityBeginZ = analysisElem.EccentricityBeginZ + eccFrom.DirectionZ;

				  analysisElem.EccentricityEndX = analysisElem.EccentricityEndX + eccFrom.DirectionX;
				  analysisElem.EccentricityEndY = analysisElem.EccentricityEndY + eccFrom.DirectionY;
				  analysisElem.EccentricityEndZ = analysisElem.EccentricityEndZ + eccFrom.DirectionZ;

				  AnalysisModelOperation.SetPrincipleDirection(analysisElem, lcsMatrix, principalAxesDelta, analysisModel.PrincipleAxisActive);

				  FemElem1DEcc val = new FemElem1DEcc
				  {
					EccBegX = 0,
					EccBegY = section.Stiffnesses.EccY,
					EccBegZ = section.Stiffnesses.EccZ,
					EccEndX = 0,
					EccEndY = section.Stiffnesses.EccY,
					EccEndZ = section.Stiffnesses.EccZ
				  };
				  // Stores the zone's local offset without conversion, keyed by element ID; a
				  // later element with the same ID overwrites it.
				  femElem1DStiffEcc[analysisElem.ID] = val;
				}
			  }
			}
		  }
		}
	  }
	}

	/// <summary>
	/// Member loads go in first and point impulses next. The installed constraint lists are built
	/// last because they need the final set of load cases.
	/// </summary>
	public void GenerateLoadCases(IAnalysisModel ianalysisModel, IStructuralModel structuralModel, IEnumerable<ILoadCase> loadCases, SimpleLoadsInPoint simpleLoadsInPoint)
	{
	  AnalysisModelK2 analysisModel = ianalysisModel as AnalysisModelK2;
	  IContainerStorage csm = structuralModel.ContainerStorage;

	  // Clearing first makes repeated calls start from an empty list.
	  analysisModel.LoadCases.Clear();

	  {
		var lines = csm.GetContainer<IMember1D>();
		// Members are the only load carriers passed; the 2D element set is empty.
		AddLoad(analysisModel, csm, loadCases, Enumerable.Empty<IElement2D>(), lines);
	  }

	  // simple load from K 7.x
	  AddSimpleLoadsInPoint(analysisModel, simpleLoadsInPoint);

	  // create installed single point constraints
	  CreateInstalledSpc(ianalysisModel);
	}

	/// <summary>
	/// A constraint belongs to a load case through its ID, which holds the load case id. A
	/// constraint with no entry in the absent map counts as installed, because TryGetValue leaves
	/// found false.
	/// </summary>
	private static void CreateInstalledSpc(IAnalysisModel ianalysisModel)
	{
	  foreach (ISolverLoadCase loadCase in ianalysisModel.LoadCases)
	  {
		IList<ISinglePointConstraint> installedSpcs = new List<ISinglePointConstraint>();
		ianalysisModel.InstalledSpcs.Add(loadCase.ID, installedSpcs);
		foreach (ISinglePointConstraint spcInCmd in ianalysisModel.SinglePointsConstraint)
		{
		  if (spcInCmd.ID == loadCase.ID)
		  {
			ianalysisModel.SinglePointsConstraintAbsented.TryGetValue(spcInCmd.UniqueId, out bool found);
			if (!found)
			{
			  installedSpcs.Add(spcInCmd);
			}
		  }
		}
	  }
	}

	/// <summary>
	/// Applies a change set by flipping flags instead of rebuilding: added items are switched back
	/// on and removed items switched off, only for the load cases in lcIds.
	/// </summary>
	public void UpdateStructure(IAnalysisModel ianalysisModel, IEnumerable<IModelItem> addedItems, IEnumerable<IModelItem> removedItems, IEnumerable<int> lcIds, IEnumerable<int> lcIdsMap, bool createLineMap)
	{
	  foreach (KeyValuePair<int, IDictionary<int, IList<ISinglePointConstraint>>> sp in ianalysisModel.MapSinglePointConstraintLine.Where(it => lcIds.Contains(it.Key)))
	  {
	  }

	  foreach (IModelItem item in addedItems)
	  {
		if (item is ILineSupportSegment lineSupport)
		{
		  // A coordinate system is built from the support's matrix at position 0 and added for
		  // every added line support, even one with no constraints in the chosen load cases.
		  var coordMx = lineSupport.GetCoordinateSystemMatrix(0, true);
		  var cord = CreateCoordSystem(coordMx);
		  ianalysisModel.Cord2Rs.Add(cord);
		  foreach (KeyValuePair<int, IDictionary<int, IList<ISinglePointConstraint>>> lineSup in ianalysisModel.MapSinglePointConstraintLine.Where(it => lcIds.Contains(it.Key)))
		  {
			if (lineSup.Value.TryGetValue(item.Id, out var si))
			{
			  for (int i = 0; i < si.Count; i++)
			  {
				ISinglePointConstraint spcIta = si[i];
				bool connectedTo3DModel = false;
				// Only the two end constraints are checked. An end whose node is still used by an
				// active 1D element keeps its current flag and coordinate system.
				if (i == 0 || i == si.Count - 1)
				{
				  connectedTo3DModel = ConnectedToStructureRigidPart(spcIta.IdNode, ianalysisModel);
				}

				if (!connectedTo3DModel)
				{
				  if (ianalysisModel.SinglePointsConstraintAbsented.ContainsKey(spcIta.UniqueId))
				  {
					ianalysisModel.SinglePointsConstraintAbsented[spcIta.UniqueId] = false;
				  }
				  else
				  {
					ianalysisModel.SinglePointsConstraintAbsented.Add(spcIta.UniqueId, false);
				  }

				  // The constrained node gets the support's coordinate system id, so the
				  // constraint acts in the support's axes.
				  if (ianalysisModel.MapedNodes.TryGetValue(spcIta.IdNode, out IPoint3D node))
				  {
					(node as AnalysisModel.Node).McID = cord.ID;
				  }
				}
			  }
			}
		  }
		}

		if (item is IPointSupportNode support)
		{
		  foreach (KeyValuePair<int, IDictionary<int, ISinglePointConstraint>> pointSup in ianalysisModel.MapSinglePointConstraint.Where(it => lcIds.Contains(it.Key)))
		  {
			if (pointSup.Value.TryGetValue(item.Id, out var spi))
			{
			  if (ianalysisModel.SinglePointsConstraintAbsented.ContainsKey(spi.UniqueId))
			  {
				ianalysisModel.SinglePointsConstraintAbsented[spi.UniqueId] = false;
			  }
			  else
			  {
				ianalysisModel.SinglePointsConstraintAbsented.Add(spi.UniqueId, false);
			  }

			  if (mapSupportCoord != null)
			  {
				// mcId stays -1 when the support has no entry in mapSupportCoord, and that -1 is
				// still written to the node found below.
				int mcId = -1;
				AnalysisModel.Node supportNode = null;
				// Each entry pairs a node id with a coordinate system id.
				if (mapSupportCoord.TryGetValue(support.Id, out var ret) && ret != null)
				{
				  supportNode = ianalysisModel.Nodes.FirstOrDefault(n => ((IModelItem)n).Id == ret.Item1) as AnalysisModel.Node;
				  mcId = ret.Item2;
				}

				if (supportNode == null) // if no node was assigned
				{
				  // node is this from internal baseModel
				  supportNode = ianalysisModel.Nodes.FirstOrDefault(n => ((IModelItem)n).Id == ((IModelItem)support.GeoPoint).Id) as AnalysisModel.Node;
				}

				// set the system
				if (supportNode != null)
				{
				  supportNode.McID = mcId;
				}
			  }
			}
		  }

		  // Restores the support's springs from (spring ID, stiffness) pairs; pairs whose spring
		  // is not in the model are skipped.
		  if (mapSpringStiff != null && mapSpringStiff.TryGetValue(((IModelItem)support).Id, out var listOfStiff))
		  {
			foreach (var item1 in listOfStiff)
			{
			  var spr = ianalysisModel.Springs.FirstOrDefault(si => ((IAnalysisElemBase)si).ID == item1.Item1);
			  if (spr != null)
			  {
				spr.Stiffness = item1.Item2;
			  }
			}
		  }
		}
	  }

	  // This runs after the support loop, so end checks there saw element flags as they stood
	  // before members added in this same call are switched back on.
	  foreach (var item in addedItems)
	  {
		var member = item as IMember1D;
		if (member != null)
		{
		  foreach (var element1D in member.Elements1D)
		  {
			if (ianalysisModel.MapStructuralElem1D.TryGetValue(element1D.Id, out var elements1D))
			{
			  foreach (var femElement1D in elements1D)
			  {
				if (ianalysisModel.FemsElement1DAbsented.ContainsKey(femElement1D.ID))
				{
				  ianalysisModel.FemsElement1DAbsented[femElement1D.ID] = false;
				}
				else
				{
				  ianalysisModel.FemsElement1DAbsented.Add(femElement1D.ID, false);
				}
			  }
			}
		  }
		}
	  }

	  // Modify supports
	  foreach (var item in removedItems)
	  {
		if (item is IMember1D member)
		{
		  foreach (var element1D in member.Elements1D)
		  {
			if (ianalysisModel.MapStructuralElem1D.TryGetValue(element1D.Id, out var elements1D))
			{
			  foreach (var femElement1D in elements1D)
			  {
				if (ianalysisModel.FemsElement1DAbsented.ContainsKey(femElement1D.ID))
				{
				  ianalysisModel.FemsElement1DAbsented[femElement1D.ID] = true;
				}
				else
				{
				  ianalysisModel.FemsElement1DAbsented.Add(femElement1D.ID, true);
				}
			  }
			}
		  }
		}

		// All constraints of a removed line support are switched off, ends included, with no
		// connectivity check.
		if (item is ILineSupportSegment lineSupport1)
		{
		  foreach (var lineSup in ianalysisModel.MapSinglePointConstraintLine.Where(it => lcIds.Contains(it.Key)))
		  {
			if (lineSup.Value.TryGetValue(item.Id, out var sapj))
			{
			  foreach (ISinglePointConstraint item1 in sapj)
			  {
				if (ianalysisModel.SinglePointsConstraintAbsented.ContainsKey(item1.UniqueId))
				{
				  ianalysisModel.SinglePointsConstraintAbsented[item1.UniqueId] = true;
				}
				else
				{
				  ianalysisModel.SinglePointsConstraintAbsented.Add(item1.UniqueId, true);
				}
			  }
			}
		  }
		}

		if (item is IPointSupportNode support)
		{
		  foreach (var pointSup in ianalysisModel.MapSinglePointConstraint.Where(it => lcIds.Contains(it.Key)))
		  {
			if (pointSup.Value.TryGetValue(item.Id, out var spi))
			{
			  if (ianalysisModel.SinglePointsConstraintAbsented.ContainsKey(spi.UniqueId))
			  {
				ianalysisModel.SinglePointsConstraintAbsented[spi.UniqueId] = true;
			  }
			  else
			  {
				ianalysisModel.SinglePointsConstraintAbsented.Add(spi.UniqueId, true);
			  }
			}
		  }

		  {
			if (mapSpringStiff != null && mapSpringStiff.TryGetValue(((IModelItem)support).Id, out var listOfStiff))
			{
			  foreach (var item1 in listOfStiff)
			  {
				var spr = ianalysisModel.Springs.FirstOrDefault(si => ((IAnalysisElemBase)si).ID == item1.Item1);
				if (spr != null)
				{
				  // The spring is set to 0.001 instead of being taken out, so it stays in the
				  // model.
				  spr.Stiffness = 0.001;
				}
			  }
			}
		  }
		}
	  }

	  // In the cycle are disabled spc placed on nodes connected to the disabled line supports
	  foreach (var spc in ianalysisModel.SinglePointsConstraint)
	  {
		// Only constraints with an entry flagged false are touched; those without an entry stay as
		// they are. A constraint sitting on a dependent RBE2 node is switched off.
		if (ianalysisModel.SinglePointsConstraintAbsented.TryGetValue(spc.UniqueId, out bool absented))
		{
		  if (!absented && NodeDependend(ianalysisModel, spc.IdNode, out IRbe2 retRbe))
		  {
			ianalysisModel.SinglePointsConstraintAbsented[spc.UniqueId] = true;
		  }
		}
	  }
	}

	/// <summary>
	/// Returns true when at least one 1D element starting or ending at the node is not flagged
	/// absent; a node with no such element gives false. An RBE2 master with dependents is checked
	/// through its first dependent node.
	/// </summary>
	private bool ConnectedToStructureRigidPart(int IdNode, IAnalysisModel analysisModel)
	{
	  // node could be master of RBE2, then lines are connected to slave
	  if (NodeMaster(analysisModel, IdNode, out var rbe) && rbe.GridNodes.Any())
	  {
		IdNode = rbe.GridNodes[0];
	  }

	  IList<IFemElement1D> femsStartEnd = new List<IFemElement1D>();
	  // Scans every 1D element on each call, so the cost grows with model size times the number of
	  // end constraints checked.
	  foreach (var f1d in analysisModel.FemElements1D)
	  {
		if (f1d.IdBeginNode == IdNode || IdNode == f1d.IdEndNode)
		{
		  femsStartEnd.Add(f1d);
		}
	  }

	  bool usedInStructure = false;
	  foreach (var f1d in femsStartEnd)
	  {
		// Elements with no entry in the absent map are treated as in use.
		if (!analysisModel.FemsElement1DAbsented.TryGetValue(f1d.ID, out bool absented) || !absented)
		{
		  usedInStructure = true;
		}
	  }

	  return usedInStructure;
	}

	/// <summary>
	/// Does nothing when simpleLoadsInPoint or its load case is null. Otherwise it reuses the load
	/// case with that ID or adds a new one.
	/// </summary>
	private static void AddSimpleLoadsInPoint(AnalysisModelK2 analysisModel, SimpleLoadsInPoint simpleLoadsInPoint)
	{
	  if (simpleLoadsInPoint?.LoadCase != null)
	  {
		SolverLoadCase solverLoadCase = analysisModel.LoadCases.FirstOrDefault(lc => lc.ID == simpleLoadsInPoint.LoadCase.Id) as SolverLoadCase;
		if (solverLoadCase == null)
		{
		  solverLoadCase = new AnalysisModel.SolverLoadCase();
		  solverLoadCase.ID = simpleLoadsInPoint.LoadCase.Id;
		  analysisModel.LoadCases.Add(solverLoadCase);
		}
		//  add loads to Analysis model again and leave calculation of forces to solver
		foreach (SimpleLoadInPoint impulse in simpleLoadsInPoint.Impulses)
		{
		  // Each impulse needs at least six values: forces, then moments. Rounding to six decimals
		  // (Math.Round, ties to even) turns tiny residues into zero; for example, 4e-7 becomes 0.
		  var pVal = new double[6]
		  {
			Math.Round(impulse.Impulse[0],6),
			Math.Round(impulse.Impulse[1],6),
			Math.Round(impulse.Impulse[2],6),
			Math.Round(impulse.Impulse[3],6),
			Math.Round(impulse.Impulse[4],6),
			Math.Round(impulse.Impulse[5],6),
		  };
		  // A force is added only when some force component is nonzero after rounding, and a
		  // moment likewise below, so a zero impulse adds nothing.
		  if (pVal[0] != 0 || pVal[1] != 0 || pVal[2] != 0)
		  {
			ForceInNode forceInNode = new ForceInNode();
			forceInNode.ForceX = pVal[0];
			forceInNode.ForceY = pVal[1];
			forceInNode.ForceZ = pVal[2];
			forceInNode.ID = solverLoadCase.ID;
			forceInNode.IdNode = impulse.NodeId;
			solverLoadCase.ForcesInNode.Add(forceInNode);
		  }
		  if (pVal[3] != 0 || pVal[4] != 0 || pVal[5] != 0)
		  {
			MomentInNode momentInNode = new MomentInNode();
			momentInNode.MomentX = pVal[3];
			momentInNode.MomentY = pVal[4];
			momentInNode.MomentZ = pVal[5];
			momentInNode.ID = solverLoadCase.ID;
			momentInNode.IdNode = impulse.NodeId;
			solverLoadCase.MomentsInNode.Add(momentInNode);
		  }
		}
	  }
	}
  }
}
