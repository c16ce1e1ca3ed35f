/*
 * Builds the 1D finite-element part of an analysis model and turns each load case's point loads
 * and settlements into solver records. AddFemElements1DDeflections walks every member's structural
 * elements, pairs consecutive nodes on each segment into FEM elements, inserts hinge nodes where a
 * member end is released, and assigns stiffness and eccentricity from the member's
 * constant-stiffness zone. AddLoad creates one SolverLoadCase per load case and dispatches its
 * loads to helpers, passing initial imperfections only for geometrically nonlinear models so that
 * load points are placed on the imperfect geometry. Point loads are resolved to an existing
 * analysis node and written as global ForceInNode and MomentInNode records, and settlements become
 * single-point constraints, all tagged with the load case ID.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.Services.Concrete.ServiceOne;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator;

public partial class StructuralAnalysisDispatch
{

	/// <summary>
	/// For each member, takes the nodes of every element segment, either from MapLineNodes or
	/// freshly generated, and turns each consecutive node pair lying on that segment into one
	/// FemElement1D with stiffness taken from the zone covering the pair's midpoint. The new
	/// elements get sequential IDs from lastElemen1DId and are recorded per structural element in
	/// MapStructuralElem1D.
	/// </summary>
	private void AddFemElements1DDeflections(AnalysisModel.AnalysisModelK2 analysisModel, IDictionary<IMember1D, IConstantStiffnessZones> stiffnesses, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
	{
		// With no 2D elements the 1D numbering restarts at 1; otherwise it continues from the
		// originElemen1DId value already held by the class.
		if (analysisModel.FemElements2D.Count == 0)
		{
			originElemen1DId = 1;
		}
		// lastElemen1DId is the next ID to hand out and grows by one only when an element is
		// actually added.
		lastElemen1DId = originElemen1DId;
		IList<IPoint3D> nodes = new List<IPoint3D>();
		foreach (KeyValuePair<IMember1D, IConstantStiffnessZones> stiffness in stiffnesses)
		{
			IMember1D member = stiffness.Key;
			// Zones sorted by End make the later FirstOrDefault pick the zone with the smallest
			// End when ranges touch; with zones [0,2] and [2,5], a midpoint at exactly 2 goes to
			// [0,2].
			IOrderedEnumerable<IConstantStiffnessZone> orderedZones = stiffness.Value.OrderBy((IConstantStiffnessZone s) => s.End);
			double memberLength = GeomOperation.GetLength(member.Geometry);
			foreach (IElement1D element in member.Elements1D)
			{
				IElement1D linElem = element;
				if (linElem.LineSegment == null)
				{
					continue;
				}
				// Collects only the FEM elements created for this structural element; it is stored
				// in MapStructuralElem1D even when empty.
				IList<IFemElement1D> femElements = new List<IFemElement1D>();
				// Segments whose nodes were already generated reuse them, so elements that share a
				// segment share its nodes.
				if (analysisModel.MapLineNodes.ContainsKey(linElem.LineSegment))
				{
					nodes = analysisModel.MapLineNodes[linElem.LineSegment];
				}
				else
				{
					AddNodesGenerated(linElem.LineSegment, analysisModel, nodes, initialImperfections);
				}
				// Each adjacent pair of nodes forms one candidate element, so n nodes give at most
				// n-1 elements.
				for (int i = 0; i < nodes.Count - 1; i++)
				{
					IPoint3D beginPoint = nodes[i];
					IPoint3D endPoint = nodes[i + 1];
					// Two entries with the same node ID would give a zero-length element, so such
					// pairs are skipped.
					if (((IModelItem)beginPoint).Id == ((IModelItem)endPoint).Id)
					{
						continue;
					}
					double labelPositionBeg = 0.0;
					double labelPositionEnd = 0.0;
					// Both ends must lie on this element's segment within the given tolerances;
					// the out values are the ends' positions along the segment, reused below for
					// the midpoint and the interpolated eccentricity.
					bool isBeginOnSegment = GeomOperation.IsPointOnSegment(linElem.LineSegment, beginPoint, ref labelPositionBeg, 1E-05, 0.0001);
					bool isEndOnSegment = GeomOperation.IsPointOnSegment(linElem.LineSegment, endPoint, ref labelPositionEnd, 1E-05, 0.0001);
					if (!(isBeginOnSegment && isEndOnSegment))
					{
						continue;
					}
					IFemElement1D femElement = new FemElement1D();
					femElement.IdBeginNode = ((IModelItem)beginPoint).Id;
					femElement.IdEndNode = ((IModelItem)endPoint).Id;
					// The hinge helpers report whether this end of the element is a released
					// member end and which node ID to check for a support.
					int begHingeNodeId;
					bool hasHingeBegin = GetHingeBeg(femElement.IdBeginNode, element, member, out begHingeNodeId);
					int endHingeNodeId;
					bool hasHingeEnd = GetHingeEnd(femElement.IdEndNode, element, member, out endHingeNodeId);
					if (hasHingeBegin)
					{
						ISinglePointConstraint beginConstraint = Enumerable.FirstOrDefault(analysisModel.SinglePointsConstraint, (ISinglePointConstraint it) => it.IdNode == begHingeNodeId);
						// A support at that node whose RY constraint is 0 cancels the hinge, and
						// the element then stays connected to the original node.
						if (beginConstraint != null && beginConstraint.GetConstraintInDirrection(SingleConstrainDegreOfFreedom.RY) == 0)
						{
							hasHingeBegin = false;
						}
						if (hasHingeBegin)
						{
							IList<IPoint3D> beginHingeNodes = new List<IPoint3D>();
							// A released end gets a new node built from the end point; the element
							// is attached to it and AddHinge1D links it to the original node with
							// the member's begin release.
							AddNodeGenerated(new Point3D(beginPoint), analysisModel.Nodes, beginHingeNodes, initialImperfections);
							AnalysisModel.Node beginHingeNode = beginHingeNodes[0] as AnalysisModel.Node;
							femElement.IdBeginNode = ((ElementBase)beginHingeNode).Id;
							AddHinge1D(((IModelItem)beginPoint).Id, femElement.IdBeginNode, member.HingeBegin, analysisModel);
						}
					}
					// Same handling as the begin end, using the member's end release.
					if (hasHingeEnd)
					{
						ISinglePointConstraint endConstraint = Enumerable.FirstOrDefault(analysisModel.SinglePointsConstraint, (ISinglePointConstraint it) => it.IdNode == endHingeNodeId);
						if (endConstraint != null && endConstraint.GetConstraintInDirrection(SingleConstrainDegreOfFreedom.RY) == 0)
						{
							hasHingeEnd = false;
						}
						if (hasHingeEnd)
						{
							IList<IPoint3D> endHingeNodes = new List<IPoint3D>();
							AddNodeGenerated(new Point3D(endPoint), analysisModel.Nodes, endHingeNodes, initialImperfections);
							AnalysisModel.Node endHingeNode = endHingeNodes[0] as AnalysisModel.Node;
							femElement.IdEndNode = ((ElementBase)endHingeNode).Id;
							AddHinge1D(((IModelItem)endPoint).Id, femElement.IdEndNode, member.HingeEnd, analysisModel);
						}
					}
					// Midpoint of the pair in segment terms; with ends at 0.2 and 0.4 it is 0.3.
					double middlePosition = (labelPositionBeg + labelPositionEnd) * 0.5;
					double relativePosition = 0.0;
					GeomOperation.GetPositionOnPolyline(member.Geometry, linElem.LineSegment, middlePosition, ref relativePosition);
					// Turns the relative position along the whole member polyline into a length; a
					// relative value of 0.15 on a member of length 8 gives 1.2.
					double absPosMember = relativePosition * memberLength;
					IConstantStiffnessZone zone = Enumerable.FirstOrDefault(orderedZones, (IConstantStiffnessZone s) => s.Begin <= absPosMember && absPosMember <= s.End);
					// When no zone covers the midpoint no FEM element is made for this pair and
					// the ID counter does not advance.
					if (zone != null)
					{
						double ep;
						double principalStiffnessY;
						double principalStiffnessZ;
						// Principal stiffnesses depend on whether the model works in principal
						// axes; the physical type is then filled with them and overridden with the
						// zone's local EIy and EIz.
						GetPrincipalStiffnesses(zone.Stiffnesses, out ep, out principalStiffnessY, out principalStiffnessZ, analysisModel.PrincipleAxisActive);
						AnalysisModel.PhysicalType1D pt = FillPhysicalType1D(zone.Stiffnesses.EAx, zone.Stiffnesses.GIx, ep, principalStiffnessY, 1);
						pt.LocalAxisIy = zone.Stiffnesses.EIy;
						pt.LocalAxisIz = zone.Stiffnesses.EIz;
						// AddPhysicalTypes1D returns the ID the element refers to for its physical
						// type.
						femElement.IdPhysicalType1D = AddPhysicalTypes1D(pt, analysisModel);
						// The element's eccentricity is first interpolated from the segment at its
						// two end positions and converted to global axes with a coordinate system
						// that ignores eccentricity.
						CalcInterpolatedLocalEccentricity(labelPositionBeg, labelPositionEnd, linElem, femElement);
						IMatrix44 lcs = LcsFemElementNoEcc(linElem, nodes[i], nodes[i + 1]);
						CalcGlobalEccentricity(lcs, femElement, nodes[i], nodes[i + 1]);
						// The zone's own offset (EccY, EccZ) is turned into a global vector and
						// added equally to both ends, shifting the whole element by the same
						// amount.
						Vector3D eccentricity = lcs.TransformToGCS(new Vector3D(0.0, zone.Stiffnesses.EccY, zone.Stiffnesses.EccZ));
						femElement.EccentricityBeginX += eccentricity.DirectionX;
						femElement.EccentricityEndX += eccentricity.DirectionX;
						femElement.EccentricityBeginY += eccentricity.DirectionY;
						femElement.EccentricityEndY += eccentricity.DirectionY;
						femElement.EccentricityBeginZ += eccentricity.DirectionZ;
						femElement.EccentricityEndZ += eccentricity.DirectionZ;
						// The element's orientation vector is the local Y axis of that coordinate
						// system, after which SetPrincipleDirrection may adjust it using the begin
						// cross-section.
						femElement.DirectionX = lcs.AxisY.DirectionX;
						femElement.DirectionY = lcs.AxisY.DirectionY;
						femElement.DirectionZ = lcs.AxisY.DirectionZ;
						AnalysisModel.AnalysisModelOperation.SetPrincipleDirrection(femElement, lcs, element.CrossSectionBegin, analysisModel.PrincipleAxisActive);
						((IAnalysisElemBase)femElement).ID = lastElemen1DId;
						analysisModel.FemElements1D.Add(femElement);
						// Length uses the original end points; hinge nodes are built from the same
						// points.
						femElement.Length = GeomOperation.Distance(beginPoint, endPoint);
						femElements.Add(femElement);
						lastElemen1DId++;
					}
				}
				int elementId = ((IModelItem)linElem).Id;
				// Keyed by the structural element's ID, so later steps can find all FEM pieces of
				// one element.
				analysisModel.MapStructuralElem1D.Add(elementId, femElements);
				// A fresh list is needed because nodes may still point to the list stored in
				// MapLineNodes, and the next element's generated nodes must not be appended to it.
				nodes = new List<IPoint3D>();
			}
		}
	}

	/// <summary>
	/// Loads every load case of the structural model, using all its 2D elements and 1D members as
	/// the targets of the loads.
	/// </summary>
	protected void AddLoad(AnalysisModel.AnalysisModelK2 analysisModel, IContainerStorage structuralModel)
	{
		IContainer<ILoadCase> loadCases = structuralModel.GetContainer<ILoadCase>();
		IContainer<IElement2D> elements2D = structuralModel.GetContainer<IElement2D>();
		IContainer<IMember1D> members1D = structuralModel.GetContainer<IMember1D>();
		AddLoad(analysisModel, structuralModel, loadCases, elements2D, members1D);
	}

	/// <summary>
	/// For each load case, registers a SolverLoadCase with the same ID on the model and then adds
	/// the case's loads through the helpers, one load kind after another.
	/// </summary>
	private void AddLoad(AnalysisModel.AnalysisModelK2 analysisModel, IContainerStorage structuralModel, IEnumerable<ILoadCase> loadCases, IEnumerable<IElement2D> elems2D, IEnumerable<IMember1D> member1D)
	{
		// Imperfections stay null unless the analysis is geometrically nonlinear and the model
		// holds an imperfection container, so in linear runs load points lie on the undeformed
		// geometry.
		IEnumerable<IInitialImperfectionOfPoint> initialImperfections = null;
		if (analysisModel.NlnGeom && structuralModel.IsContainer<IInitialImperfectionOfPoint>())
		{
			initialImperfections = structuralModel.GetContainer<IInitialImperfectionOfPoint>().GetElements().Values;
		}
		// These lookups are built once and shared by every load case.
		IDictionary<int, IList<IFemElement2D>> femElementsByGeometry = MapFemElemGeometry(analysisModel, structuralModel);
		IDictionary<int, IPoint3D> structuralNodes = GetStructuralNodes(structuralModel);
		foreach (ILoadCase loadCase in loadCases)
		{
			SolverLoadCase solverLoadCase = new SolverLoadCase();
			solverLoadCase.ID = ((IModelItem)loadCase).Id;
			analysisModel.LoadCases.Add(solverLoadCase);
			// A self-weight case receives only the self-weight and skips all other load kinds.
			if (loadCase.IsSelfWeight)
			{
				AddSelfWeight(loadCase, solverLoadCase);
				continue;
			}
			AddNodeLoad(loadCase.LoadsInPoint, solverLoadCase, structuralNodes, elems2D, femElementsByGeometry, analysisModel);
			AddLineLoad(loadCase.LoadsOnLine, solverLoadCase, elems2D, member1D, femElementsByGeometry, analysisModel, initialImperfections);
			AddStrainLineLoad(loadCase.StrainLoadsOnLine, solverLoadCase, member1D, femElementsByGeometry, analysisModel);
			AddSurfaceLoad(loadCase.LoadsOnSurface, solverLoadCase, elems2D, femElementsByGeometry, analysisModel);
			// Point loads on lines are placed on member nodes; LoadsInPoint is also passed to
			// AddNodeLoad, while the ILoadInPoint overload of AddPointLoadLine takes only those
			// whose geometry is an IPointOnLine.
			AddPointLoadLine(loadCase.PointLoadsOnLine, solverLoadCase, member1D, analysisModel, initialImperfections);
			AddPointLoadLine(loadCase.LoadsInPoint, solverLoadCase, member1D, analysisModel, initialImperfections);
			AddSettlement(loadCase.Settlements, solverLoadCase, analysisModel);
		}
	}

	/// <summary>
	/// Each non-zero component of a settlement (|value| above 1e-6) becomes its own
	/// SinglePointConstraint with every direction freed and only that component's settlement set; a
	/// settlement with only ValueZ = -0.01 adds exactly one constraint.
	/// </summary>
	public void AddSettlement(IList<ISettlement> settlements, SolverLoadCase analysisLoadCase, AnalysisModel.IAnalysisModel analysisModel)
	{
		double eps = 1E-06;
		foreach (ISettlement settlement in settlements)
		{
			int id = ((IModelItem)settlement.Support.GeoPoint).Id;
			if (!Extension.IsEqual(settlement.ValueX, 0.0, eps))
			{
				SinglePointConstraint constraintX = new SinglePointConstraint();
				constraintX.FreeAll();
				// The constraint's ID is the load case ID, which ties the prescribed displacement
				// to that case.
				constraintX.ID = analysisLoadCase.ID;
				constraintX.IdNode = id;
				// For a support on a line the geometry point ID is replaced by the analysis node
				// found in MapPointOnLine; this lookup casts the model to AnalysisModelK2, so
				// other model types fail here when the point is a PointOnLine.
				if (settlement.Support.GeoPoint is PointOnLine && ((AnalysisModel.AnalysisModelK2)analysisModel).MapPointOnLine.TryGetValue(id, out var nodeX))
				{
					constraintX.IdNode = ((ElementBase)nodeX).Id;
				}
				constraintX.SettlementX = settlement.ValueX;
				analysisModel.SinglePointsConstraint.Add(constraintX);
			}
			// The Y, Z, Rx, Ry and Rz blocks repeat the X handling for their own component.
			if (!Extension.IsEqual(settlement.ValueY, 0.0, eps))
			{
				SinglePointConstraint constraintY = new SinglePointConstraint();
				constraintY.FreeAll();
				constraintY.ID = analysisLoadCase.ID;
				constraintY.IdNode = id;
				if (settlement.Support.GeoPoint is PointOnLine && ((AnalysisModel.AnalysisModelK2)analysisModel).MapPointOnLine.TryGetValue(id, out var nodeY))
				{
					constraintY.IdNode = ((ElementBase)nodeY).Id;
				}
				constraintY.SettlementY = settlement.ValueY;
				analysisModel.SinglePointsConstraint.Add(constraintY);
			}
			if (!Extension.IsEqual(settlement.ValueZ, 0.0, eps))
			{
				SinglePointConstraint constraintZ = new SinglePointConstraint();
				constraintZ.FreeAll();
				constraintZ.ID = analysisLoadCase.ID;
				constraintZ.IdNode = id;
				if (settlement.Support.GeoPoint is PointOnLine && ((AnalysisModel.AnalysisModelK2)analysisModel).MapPointOnLine.TryGetValue(id, out var nodeZ))
				{
					constraintZ.IdNode = ((ElementBase)nodeZ).Id;
				}
				constraintZ.SettlementZ = settlement.ValueZ;
				analysisModel.SinglePointsConstraint.Add(constraintZ);
			}
			if (!Extension.IsEqual(settlement.ValueRx, 0.0, eps))
			{
				SinglePointConstraint constraintRx = new SinglePointConstraint();
				constraintRx.FreeAll();
				constraintRx.ID = analysisLoadCase.ID;
				constraintRx.IdNode = id;
				if (settlement.Support.GeoPoint is PointOnLine && ((AnalysisModel.AnalysisModelK2)analysisModel).MapPointOnLine.TryGetValue(id, out var nodeRx))
				{
					constraintRx.IdNode = ((ElementBase)nodeRx).Id;
				}
				constraintRx.SettlementRx = settlement.ValueRx;
				analysisModel.SinglePointsConstraint.Add(constraintRx);
			}
			if (!Extension.IsEqual(settlement.ValueRy, 0.0, eps))
			{
				SinglePointConstraint constraintRy = new SinglePointConstraint();
				constraintRy.FreeAll();
				constraintRy.ID = analysisLoadCase.ID;
				constraintRy.IdNode = id;
				if (settlement.Support.GeoPoint is PointOnLine && ((AnalysisModel.AnalysisModelK2)analysisModel).MapPointOnLine.TryGetValue(id, out var nodeRy))
				{
					constraintRy.IdNode = ((ElementBase)nodeRy).Id;
				}
				constraintRy.SettlementRy = settlement.ValueRy;
				analysisModel.SinglePointsConstraint.Add(constraintRy);
			}
			if (!Extension.IsEqual(settlement.ValueRz, 0.0, eps))
			{
				SinglePointConstraint constraintRz = new SinglePointConstraint();
				constraintRz.FreeAll();
				constraintRz.ID = analysisLoadCase.ID;
				constraintRz.IdNode = id;
				if (settlement.Support.GeoPoint is PointOnLine && ((AnalysisModel.AnalysisModelK2)analysisModel).MapPointOnLine.TryGetValue(id, out var nodeRz))
				{
					constraintRz.IdNode = ((ElementBase)nodeRz).Id;
				}
				constraintRz.SettlementRz = settlement.ValueRz;
				analysisModel.SinglePointsConstraint.Add(constraintRz);
			}
		}
	}

	/// <summary>
	/// Handles ILoadInPoint loads placed on lines by putting forces on the nearest analysis node
	/// and adding a moment about Y from Fx times the element's Z eccentricity at that position.
	/// </summary>
	[Obsolete]
	private void AddPointLoadLineOld(IList<ILoadInPoint> pointLoadsOnLine, SolverLoadCase analysisLoadCase, IEnumerable<IMember1D> members1D, AnalysisModel.IAnalysisModel analysisModel)
	{
		foreach (ILoadInPoint item in pointLoadsOnLine)
		{
			// The exact type check admits only PointOnLine itself, not types derived from it.
			if (!((object)item.Geometry).GetType().Equals(typeof(PointOnLine)))
			{
				continue;
			}
			IPointOnLine pointOnLine = item.Geometry as IPointOnLine;
			IMember1D elementsOnSegment = GetElementsOnSegment(pointOnLine.PolyLine, members1D);
			_ = item.Geometry;
			IPoint3D pointOnPolyLine = GeomOperation.GetPointOnPolyLine(pointOnLine.PolyLine, pointOnLine.RelativePositionFromStart);
			if (pointOnPolyLine == null)
			{
				continue;
			}
			double labelPosition = 0.0;
			AnalysisModel.Node analysisNode = GetAnalysisNode(pointOnPolyLine, elementsOnSegment, analysisModel, out labelPosition);
			double labelPosition2 = 0.0;
			int indexSegment = 0;
			ISegment3D segmentAtPosition = GeomOperation.GetSegmentAtPosition(pointOnLine.PolyLine, pointOnLine.RelativePositionFromStart, ref labelPosition2, ref indexSegment);
			IElement1D elementOnSegment = elementsOnSegment.GetElementOnSegment(segmentAtPosition);
			if (elementOnSegment.HasEccentricity)
			{
				// labelPosition from GetAnalysisNode is replaced here by the element's Z
				// eccentricity at the segment position, which feeds the eccentricity moment below.
				labelPosition = elementOnSegment.GetEccentricityZ(labelPosition2);
			}
			else
			{
				labelPosition = 0.0;
			}
			if (analysisNode == null)
			{
				continue;
			}
			if (item.IsForceLoad())
			{
				ForceInNode forceInNode = new ForceInNode();
				forceInNode.ForceX = item.Fx;
				forceInNode.ForceY = item.Fy;
				forceInNode.ForceZ = item.Fz;
				forceInNode.ID = analysisLoadCase.ID;
				forceInNode.IdNode = ((ElementBase)analysisNode).Id;
				analysisLoadCase.ForcesInNode.Add(forceInNode);
			}
			double eccentricityMoment = item.Fx * labelPosition;
			// A moment record is written for a moment load or when the eccentricity moment differs
			// from zero by more than the tolerance passed to IsEqual.
			if (item.IsMomentLoad() || !Extension.IsEqual(eccentricityMoment, 0.0, 10.0))
			{
				MomentInNode momentInNode = new MomentInNode();
				momentInNode.MomentX = item.Mx;
				momentInNode.MomentY = item.My + eccentricityMoment;
				momentInNode.MomentZ = item.Mz;
				momentInNode.ID = analysisLoadCase.ID;
				momentInNode.IdNode = ((ElementBase)analysisNode).Id;
				analysisLoadCase.MomentsInNode.Add(momentInNode);
			}
		}
	}

	/// <summary>
	/// Converts ILoadInPoint loads with point-on-line geometry into nodal forces and moments, using
	/// the member's coordinate system at the load's relative position when the load is given in
	/// LCS.
	/// </summary>
	private void AddPointLoadLine(IList<ILoadInPoint> pointLoadsOnLine, SolverLoadCase analysisLoadCase, IEnumerable<IMember1D> members1D, AnalysisModel.IAnalysisModel analysisModel, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
	{
		foreach (ILoadInPoint loadInPoint in pointLoadsOnLine.Where((ILoadInPoint imp) => imp.Geometry is IPointOnLine))
		{
			IPointOnLine pointOnLine = loadInPoint.Geometry as IPointOnLine;
			IMember1D elementsOnSegment = GetElementsOnSegment(pointOnLine.PolyLine, members1D);
			// The point is computed on the segment moved by any initial imperfection, so the node
			// search works on the same geometry as the generated nodes.
			IPoint3D pointOnPolyLine = GetPointOnPolyLine(pointOnLine.PolyLine, pointOnLine.RelativePositionFromStart, initialImperfections);
			if (elementsOnSegment != null && pointOnPolyLine != null)
			{
				// The member's local system at the relative position is used for LCS loads; global
				// loads keep their components.
				IMatrix44 lcsOnPosition = elementsOnSegment.GetLcsOnPosition(pointOnLine.RelativePositionFromStart);
				Vector3D nodeVector;
				AnalysisModel.Node analysisNode = GetAnalysisNode(pointOnPolyLine, elementsOnSegment, analysisModel, out nodeVector);
				if (analysisNode != null)
				{
					Vector3D force = new Vector3D(loadInPoint.Fx, loadInPoint.Fy, loadInPoint.Fz);
					Vector3D moment = new Vector3D(loadInPoint.Mx, loadInPoint.My, loadInPoint.Mz);
					if (loadInPoint.Direction == LoadDirection.LCS)
					{
						force = lcsOnPosition.TransformToGCS(force);
						moment = lcsOnPosition.TransformToGCS(moment);
					}
					// Zero force or moment vectors produce no record, so a pure moment load adds
					// only a MomentInNode.
					if (!Extension.IsZero(force.Magnitude))
					{
						ForceInNode forceInNode = new ForceInNode();
						forceInNode.ForceX = force.DirectionX;
						forceInNode.ForceY = force.DirectionY;
						forceInNode.ForceZ = force.DirectionZ;
						forceInNode.ID = analysisLoadCase.ID;
						forceInNode.IdNode = ((ElementBase)analysisNode).Id;
						analysisLoadCase.ForcesInNode.Add(forceInNode);
					}
					if (!Extension.IsZero(moment.Magnitude))
					{
						MomentInNode momentInNode = new MomentInNode();
						momentInNode.MomentX = moment.DirectionX;
						momentInNode.MomentY = moment.DirectionY;
						momentInNode.MomentZ = moment.DirectionZ;
						momentInNode.ID = analysisLoadCase.ID;
						momentInNode.IdNode = ((ElementBase)analysisNode).Id;
						analysisLoadCase.MomentsInNode.Add(momentInNode);
					}
				}
			}
		}
	}

	/// <summary>
	/// Resolves IPointLoadOnLine loads through GetGlobalImpuls and adds the moment from
	/// eccentricities Ey and Ez through GetGCSMomentFromEcc.
	/// </summary>
	[Obsolete]
	private void AddPointLoadLineOld(IList<IPointLoadOnLine> pointLoadsOnLine, SolverLoadCase analysisLoadCase, IEnumerable<IMember1D> members1D, AnalysisModel.IAnalysisModel analysisModel)
	{
		foreach (IPointLoadOnLine pointLoad in pointLoadsOnLine)
		{
			IMember1D elementsOnSegment = GetElementsOnSegment(pointLoad.GeometryPolyLine, members1D);
			if (elementsOnSegment != null)
			{
				IPoint3D pointOnPolyLine = GeomOperation.GetPointOnPolyLine(pointLoad.GeometryPolyLine, pointLoad.RelativePosition);
				if (pointOnPolyLine != null)
				{
					double labelPosition = 0.0;
					AnalysisModel.Node analysisNode = GetAnalysisNode(pointOnPolyLine, elementsOnSegment, analysisModel, out labelPosition);
					if (analysisNode != null)
					{
						IPointLoadOnLine globalImpuls = GetGlobalImpuls(pointLoad, elementsOnSegment);
						if (pointLoad.IsForceLoad())
						{
							ForceInNode forceInNode = new ForceInNode();
							forceInNode.ForceX = globalImpuls.Fx;
							forceInNode.ForceY = globalImpuls.Fy;
							forceInNode.ForceZ = globalImpuls.Fz;
							forceInNode.ID = analysisLoadCase.ID;
							forceInNode.IdNode = ((ElementBase)analysisNode).Id;
							analysisLoadCase.ForcesInNode.Add(forceInNode);
							// The eccentricity moment is written as a separate MomentInNode, so
							// one node can receive two moment records for the same load.
							if (!Extension.IsEqual(pointLoad.Ey, 0.0, 1E-10) || !Extension.IsEqual(pointLoad.Ez, 0.0, 1E-10))
							{
								GetGCSMomentFromEcc(pointLoad.Direction, pointLoad.RelativePosition, elementsOnSegment, pointLoad.Fx, pointLoad.Fy, pointLoad.Fz, pointLoad.Ey, pointLoad.Ez, out var Mx, out var My, out var Mz);
								MomentInNode momentInNode = new MomentInNode();
								momentInNode.MomentX = Mx;
								momentInNode.MomentY = My;
								momentInNode.MomentZ = Mz;
								momentInNode.ID = analysisLoadCase.ID;
								momentInNode.IdNode = ((ElementBase)analysisNode).Id;
								analysisLoadCase.MomentsInNode.Add(momentInNode);
							}
						}
						if (pointLoad.IsMomentLoad())
						{
							MomentInNode loadMomentInNode = new MomentInNode();
							loadMomentInNode.MomentX = globalImpuls.Mx;
							loadMomentInNode.MomentY = globalImpuls.My;
							loadMomentInNode.MomentZ = globalImpuls.Mz;
							loadMomentInNode.ID = analysisLoadCase.ID;
							loadMomentInNode.IdNode = ((ElementBase)analysisNode).Id;
							analysisLoadCase.MomentsInNode.Add(loadMomentInNode);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Finds the point at a 0-to-1 relative position along a polyline by walking the segments until
	/// the cumulative length ratio reaches it, then evaluates that segment after applying initial
	/// imperfections.
	/// </summary>
	public static IPoint3D GetPointOnPolyLine(IPolyLine3D polyLine, double relativePosition, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
	{
		double totalLength = GeomOperation.GetLength(polyLine);
		double accumulatedLength = 0.0;
		ISegment3D[] segments = polyLine.Segments;
		foreach (ISegment3D currentSegment in segments)
		{
			accumulatedLength += GeomOperation.GetLength(currentSegment);
			double endRatio = accumulatedLength / totalLength;
			// With segments of length 2 and 6 and relative position 0.5, the first segment ends at
			// 0.25 and is passed; the second ends at 1.0 and is chosen.
			if (Extension.IsLesserOrEqual(relativePosition, endRatio))
			{
				accumulatedLength -= GeomOperation.GetLength(currentSegment);
				double startRatio = accumulatedLength / totalLength;
				// Continuing the example, start ratio 0.25 gives (0.5 - 0.25) / (1.0 - 0.25) =
				// 0.333 along the second segment.
				double positionOnSegment = (relativePosition - startRatio) / (endRatio - startRatio);
				// The segment is transformed first, so the returned point lies on the imperfect
				// geometry when imperfections are given.
				ISegment3D segment = TransformSegmentByInitialImperfection(currentSegment, initialImperfections);
				IPoint3D result = new Point3D();
				GeomOperation.GetPointOnSegment(segment, positionOnSegment, ref result);
				return result;
			}
		}
		// Returned when no segment is reached, for example with a position beyond the end of the
		// polyline or no segments; callers skip such loads.
		return null;
	}

	/// <summary>
	/// Converts IPointLoadOnLine loads into one global force and one combined global moment on the
	/// analysis node at the load position, including the moment from the load's eccentricity.
	/// </summary>
	private void AddPointLoadLine(IList<IPointLoadOnLine> pointLoadsOnLine, SolverLoadCase analysisLoadCase, IEnumerable<IMember1D> members1D, AnalysisModel.IAnalysisModel analysisModel, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
	{
		foreach (IPointLoadOnLine pointLoad in pointLoadsOnLine)
		{
			IMember1D elementsOnSegment = GetElementsOnSegment(pointLoad.GeometryPolyLine, members1D);
			if (elementsOnSegment == null)
			{
				continue;
			}
			// The imperfect-geometry point is used so the load lands on the node placed on the
			// imperfect member.
			IPoint3D pointOnPolyLine = GetPointOnPolyLine(pointLoad.GeometryPolyLine, pointLoad.RelativePosition, initialImperfections);
			if (pointOnPolyLine == null)
			{
				continue;
			}
			double labelPosition = 0.0;
			AnalysisModel.Node analysisNode = GetAnalysisNode(pointOnPolyLine, elementsOnSegment, analysisModel, out labelPosition);
			if (analysisNode == null)
			{
				continue;
			}
			GetGlobalImpuls(pointLoad, elementsOnSegment);
			IMatrix44 lcsOnPosition = elementsOnSegment.GetLcsOnPosition(pointLoad.RelativePosition);
			Vector3D force = new Vector3D(pointLoad.Fx, pointLoad.Fy, pointLoad.Fz);
			Vector3D moment = new Vector3D(pointLoad.Mx, pointLoad.My, pointLoad.Mz);
			// Loads in LCS are rotated to global with the member's local system at the load
			// position before any further step, so the eccentricity moment below works on global
			// components.
			if (pointLoad.Direction == LoadDirection.LCS)
			{
				force = lcsOnPosition.TransformToGCS(force);
				moment = lcsOnPosition.TransformToGCS(moment);
			}
			// Eccentricity (0, Ey, Ez) is given in the member's local axes and rotated to global
			// like the load.
			if (!Extension.IsZero(pointLoad.Ey) || !Extension.IsZero(pointLoad.Ez))
			{
				Vector3D eccentricity = new Vector3D(0.0, pointLoad.Ey, pointLoad.Ez);
				eccentricity = lcsOnPosition.TransformToGCS(eccentricity);
				// The moment is the cross product eccentricity × force; a force (0, 0, -10) at
				// eccentricity (0, 0.1, 0) gives Mx = -1 and no other component.
				Vector3D eccentricityMoment = new Vector3D(0.0 - force.DirectionY * eccentricity.DirectionZ + force.DirectionZ * eccentricity.DirectionY, force.DirectionX * eccentricity.DirectionZ - force.DirectionZ * eccentricity.DirectionX, 0.0 - force.DirectionX * eccentricity.DirectionY + force.DirectionY * eccentricity.DirectionX);
				// The eccentricity moment is merged with the applied moment, so a single
				// MomentInNode carries both.
				moment += eccentricityMoment;
			}
			// Only non-zero vectors are written, so an eccentric force still yields a moment
			// record even when the load has no moment of its own.
			if (!Extension.IsZero(force.Magnitude))
			{
				ForceInNode forceInNode = new ForceInNode();
				forceInNode.ForceX = force.DirectionX;
				forceInNode.ForceY = force.DirectionY;
				forceInNode.ForceZ = force.DirectionZ;
				forceInNode.ID = analysisLoadCase.ID;
				forceInNode.IdNode = ((ElementBase)analysisNode).Id;
				analysisLoadCase.ForcesInNode.Add(forceInNode);
			}
			if (!Extension.IsZero(moment.Magnitude))
			{
				MomentInNode momentInNode = new MomentInNode();
				momentInNode.MomentX = moment.DirectionX;
				momentInNode.MomentY = moment.DirectionY;
				momentInNode.MomentZ = moment.DirectionZ;
				momentInNode.ID = analysisLoadCase.ID;
				momentInNode.IdNode = ((ElementBase)analysisNode).Id;
				analysisLoadCase.MomentsInNode.Add(momentInNode);
			}
		}
	}
}
