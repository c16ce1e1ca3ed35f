/*
 * Builds finite-element nodes along line segments and meshes the 2D members of a structural model.
 * For 1D meshing, split positions on each segment are gathered into one ascending list per
 * segment; they come from tapered elements, line loads, point loads and points on lines. Those
 * lists are then turned into nodes in the model's line-node map and node list. 2D meshing reads
 * those line nodes to build each region's outline, openings and inner lines, then adds a shell
 * property and, for tilted regions, a coordinate system before meshing the region. The counters
 * lastMaterialId and lastCord2RId and the rigidPlates set are shared state across calls.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using AnalysisModelCreator.Properties;
using WelmeVan;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator;

public partial class StructuralAnalysisDispatch
{
	/// <summary>
	/// Returns three text lines joined by "\n", holding the node, 1D element and 2D element counts.
	/// </summary>
	public string MeshInfo(IAnalysisModel analysisModel)
	{
		string text = $"{Resources.NumNodes} = {analysisModel.Nodes.Count}";
		string text2 = $"{Resources.NumElement1D} = {analysisModel.FemElements1D.Count}";
		string text3 = $"{Resources.NumElement2D} = {analysisModel.FemElements2D.Count}";
		return text + "\n" + text2 + "\n" + text3;
	}

	/// <summary>
	/// Lines are meshed first, so MapLineNodes holds nodes for every segment that AddNodesRegion
	/// later looks up. Initial imperfections are only collected when geometric nonlinearity is on;
	/// otherwise null is passed.
	/// </summary>
	public void AddFemElements2D(AnalysisModelK2 analysisModel, IContainerStorage structuralStorage)
	{
		IEnumerable<IInitialImperfectionOfPoint> enumerable = null;
		if (analysisModel.NlnGeom && structuralStorage.IsContainer<IInitialImperfectionOfPoint>())
		{
			enumerable = structuralStorage.GetContainer<IInitialImperfectionOfPoint>().GetElements()
				.Values;
		}
		CreateMeshOnLines(analysisModel.MeshSetupData.ElementSize, analysisModel.Nodes, structuralStorage, analysisModel.MapLineNodes, enumerable);
		IContainer<IMember2D> container = structuralStorage.GetContainer<IMember2D>();
		// With no 2D member container the method still leaves the line nodes in the model.
		if (container == null)
		{
			return;
		}
		foreach (KeyValuePair<int, IMember2D> item in container.GetElements())
		{
			IMember2D value = item.Value;
			// Passing null for holes and tube flags means no extra openings, the default 0.0001
			// mesh tolerance and a zero value for GetElement2DPShell.
			MeshMember2D(value, analysisModel, analysisModel.MapLineNodes, analysisModel.MeshSetupData.ElementSize, null, null);
		}
	}

	/// <summary>
	/// The dictionary is new, but the lists copied in from relativePositionsAdd are the same list
	/// objects, so later insertions also change the caller's lists. A segment's first
	/// AddRelPosition call fixes its uniform seed division, so tapered elements
	/// (NumFemElem1DVariable) are merged before the loads that use NumFemElem1D.
	/// </summary>
	private void AddMeshPointsMember1D(IAnalysisModel analysisModel, IContainerStorage structuralStorage, IDictionary<ISegment3D, IList<BindedPointPosition>> relativePositionsAdd = null)
	{
		int numFemElem1D = analysisModel.MeshSetupData.NumFemElem1D;
		int numFemElem1DVariable = analysisModel.MeshSetupData.NumFemElem1DVariable;
		IDictionary<ISegment3D, IList<BindedPointPosition>> dictionary = new Dictionary<ISegment3D, IList<BindedPointPosition>>();
		if (relativePositionsAdd != null)
		{
			foreach (KeyValuePair<ISegment3D, IList<BindedPointPosition>> item in relativePositionsAdd)
			{
				dictionary.Add(item);
			}
		}
		IContainer<IElement1D> container = structuralStorage.GetContainer<IElement1D>();
		MergeTaperedElementsToMembers1DMesh(container, numFemElem1DVariable, dictionary);
		IContainer<ILoadCase> container2 = structuralStorage.GetContainer<ILoadCase>();
		MergeLoadOnLineToMembers1DMesh(container2, numFemElem1D, dictionary);
		IContainer<IPointLoadOnLine> container3 = structuralStorage.GetContainer<IPointLoadOnLine>();
		MergePointLoadOnLineToMembers1DMesh(container3, numFemElem1D, dictionary);
		MergeLoadsInPointToMembers1DMesh(container2, numFemElem1D, dictionary);
		IContainer<IPointOnLine> container4 = structuralStorage.GetContainer<IPointOnLine>();
		MergePointLoadOnLineToMembers1DMesh(container4, numFemElem1D, dictionary);
		IEnumerable<IInitialImperfectionOfPoint> enumerable = null;
		if (analysisModel.NlnGeom && structuralStorage.IsContainer<IInitialImperfectionOfPoint>())
		{
			enumerable = structuralStorage.GetContainer<IInitialImperfectionOfPoint>().GetElements()
				.Values;
		}
		CreatePointsFromRelativePositions(dictionary, analysisModel.MapLineNodes, enumerable);
		AddNodesToAnalysisModel(analysisModel.MapLineNodes, analysisModel.Nodes);
	}

	/// <summary>
	/// Fills every gap between sorted neighbours that is wider than 1/numFemElement1D with evenly
	/// spaced positions. For example, with n = 4 a gap from 0.25 to 1.0 gives round(0.75/0.25) = 3
	/// parts, inserting 0.5 and 0.75. A gap of 0.3 rounds to 1 part and gets nothing.
	/// </summary>
	private void MeshSegment(int numFemElement1D, ISegment3D seg, IList<BindedPointPosition> relPositions)
	{
		double relDist = 1.0 / (double)numFemElement1D;
		List<BindedPointPosition> list = relPositions.OrderBy((BindedPointPosition it) => it.Position).ToList();
		double num = 0.0009;
		double length = GeomOperation.GetLength(seg);
		if (length > 1.0)
		{
			num /= length;
		}
		for (int i = 1; i < list.Count; i++)
		{
			double num2 = list[i - 1].Position;
			double num3 = list[i].Position - num2;
			if (!Extension.IsLesser(relDist, num3, 1E-10))
			{
				continue;
			}
			double num4 = Math.Round(num3 / relDist, 0);
			// The index is looked up in the unsorted original list on each pass, so earlier
			// insertions are accounted for. New points go in ascending order just before list[i].
			int num5 = relPositions.IndexOf(list[i]);
			for (int j = 0; (double)j < num4 - 1.0; j++)
			{
				BindedPointPosition item = new BindedPointPosition(num2 + (double)(j + 1) * (num3 / num4), null);
				relPositions.Insert(num5, item);
				num5++;
			}
		}
	}

	/// <summary>
	/// Position 0.0 matches the seeded start point, so the call only seeds tapered segments with
	/// the variable division count.
	/// </summary>
	private void MergeTaperedElementsToMembers1DMesh(IEnumerable<IElement1D> structElems, int numFemElement1DVariable, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions)
	{
		foreach (IElement1D item in structElems)
		{
			if (item is ITaperedElement)
			{
				AddRelPosition(numFemElement1DVariable, item.LineSegment, 0.0, null, relPositions);
			}
		}
	}

	/// <summary>
	/// The exact type check skips geometries derived from PointOnLine. segRel and position are
	/// passed by reference and carried from one load to the next.
	/// </summary>
	private void MergeLoadsInPointToMembers1DMesh(IEnumerable<ILoadCase> loadCases, int numFemElement1D, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions)
	{
		double segRel = 0.0;
		int position = 0;
		foreach (ILoadCase item in loadCases)
		{
			foreach (ILoadInPoint item2 in item.LoadsInPoint)
			{
				if (item2.Geometry.GetType().Equals(typeof(PointOnLine)))
				{
					IPointOnLine pointOnLine = item2.Geometry as IPointOnLine;
					ISegment3D segmentAtPosition = GeomOperation.GetSegmentAtPosition(pointOnLine.PolyLine, pointOnLine.RelativePositionFromStart, ref segRel, ref position);
					if (segmentAtPosition != null)
					{
						AddRelPosition(numFemElement1D, segmentAtPosition, segRel, null, relPositions);
					}
				}
			}
		}
	}

	/// <summary>
	/// Each support segment is aimed at spacing of about 1/7. An unseen segment gets 1/7 to 6/7 on
	/// top of its uniform seed. For a known segment, any gap of at least 1.5/7 is split into
	/// floor(gap·7)+1 equal parts. For example, a gap of 0.5 gives 3.5, so 4 parts of 0.125 each.
	/// </summary>
	private void MergePointSuppLineToMembers1DMesh(IEnumerable<ILineSupportSegment> suppLine, int numFemElement1D, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions)
	{
		int num = 7;
		double num2 = 1.0 / (double)num;
		foreach (ILineSupportSegment item in suppLine)
		{
			ISegment3D geoSegment = item.GeoSegment;
			if (geoSegment == null)
			{
				continue;
			}
			if (!relPositions.TryGetValue(geoSegment, out var value))
			{
				for (int i = 1; i < num; i++)
				{
					double segRel = (double)i * num2;
					AddRelPosition(numFemElement1D, geoSegment, segRel, null, relPositions);
				}
				continue;
			}
			double num3 = 0.0;
			// The loop walks over a snapshot because AddRelPosition inserts into the same list.
			foreach (BindedPointPosition item2 in value.ToList())
			{
				double num4 = item2.Position - num3;
				if (num4 / num2 >= 1.5)
				{
					int num5 = (int)(num4 / num2) + 1;
					double num6 = num4 / (double)num5;
					for (int j = 1; j < num5; j++)
					{
						double segRel2 = (double)j * num6 + num3;
						AddRelPosition(numFemElement1D, geoSegment, segRel2, null, relPositions);
					}
				}
				num3 = item2.Position;
			}
		}
	}

	/// <summary>
	/// Unlike the overload below, this one accepts a null sequence. It passes each point as the
	/// reference point, so the node made at that position is bound to it.
	/// </summary>
	private void MergePointLoadOnLineToMembers1DMesh(IEnumerable<IPointOnLine> pointsLine, int numFemElement1D, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions)
	{
		if (pointsLine != null)
		{
			double segRel = 0.0;
			int position = 0;
			foreach (IPointOnLine item in pointsLine)
			{
				ISegment3D segmentAtPosition = GeomOperation.GetSegmentAtPosition(item.PolyLine, item.RelativePositionFromStart, ref segRel, ref position);
				if (segmentAtPosition != null)
				{
					AddRelPosition(numFemElement1D, segmentAtPosition, segRel, item, relPositions);
				}
			}
		}
	}

	/// <summary>
	/// pointLoadImpulses must not be null, because it is enumerated without a check.
	/// </summary>
	private void MergePointLoadOnLineToMembers1DMesh(IEnumerable<IPointLoadOnLine> pointLoadImpulses, int numFemElement1D, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions)
	{
		double segRel = 0.0;
		int position = 0;
		foreach (IPointLoadOnLine item in pointLoadImpulses)
		{
			ISegment3D segmentAtPosition = GeomOperation.GetSegmentAtPosition(item.GeometryPolyLine, item.RelativePosition, ref segRel, ref position);
			if (segmentAtPosition != null)
			{
				AddRelPosition(numFemElement1D, segmentAtPosition, segRel, null, relPositions);
			}
		}
	}

	/// <summary>
	/// Both ends of every line load become split positions. The two lookups share the position
	/// variable.
	/// </summary>
	private void MergeLoadOnLineToMembers1DMesh(IEnumerable<ILoadCase> loadCases, int numFemElement1D, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions)
	{
		double segRel = 0.0;
		double segRel2 = 0.0;
		int position = 0;
		foreach (ILoadOnLine item in loadCases.SelectMany((ILoadCase lc) => lc.LoadsOnLine))
		{
			IPolyLine3D geometryPolyLine = item.GeometryPolyLine;
			ISegment3D segmentAtPosition = GeomOperation.GetSegmentAtPosition(geometryPolyLine, item.RelativeBeginPosition, ref segRel, ref position);
			ISegment3D segmentAtPosition2 = GeomOperation.GetSegmentAtPosition(geometryPolyLine, item.RelativeEndPosition, ref segRel2, ref position);
			if (segmentAtPosition != null)
			{
				AddRelPosition(numFemElement1D, segmentAtPosition, segRel, null, relPositions);
			}
			if (segmentAtPosition2 != null)
			{
				AddRelPosition(numFemElement1D, segmentAtPosition2, segRel2, null, relPositions);
			}
		}
	}

	/// <summary>
	/// Keeps each segment's list ascending and inserts segRel in order. The tolerance is 0.0009 in
	/// relative units, divided by the length when it exceeds 1, so it stays 0.0009 in length units.
	/// For example, a length of 3 gives a tolerance of 0.0003. A position within tolerance of an
	/// existing one is dropped, and the existing reference point is kept.
	/// </summary>
	private void AddRelPosition(int numFemElement1D, ISegment3D seg, double segRel, IPoint3D refPoint, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions)
	{
		if (relPositions.ContainsKey(seg))
		{
			double num = 0.0009;
			double length = GeomOperation.GetLength(seg);
			if (length > 1.0)
			{
				num /= length;
			}
			bool flag = false;
			IList<BindedPointPosition> list = relPositions[seg];
			for (int i = 0; i < list.Count; i++)
			{
				if (Extension.IsEqual(segRel, list[i].Position, num))
				{
					flag = true;
					break;
				}
				if (segRel < list[i].Position)
				{
					BindedPointPosition item = new BindedPointPosition(segRel, refPoint);
					list.Insert(i, item);
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				BindedPointPosition item2 = new BindedPointPosition(segRel, refPoint);
				list.Add(item2);
			}
			return;
		}
		// The first visit to a segment seeds it with 0, 1/n, … up to 1. The 1.00001 limit lets the
		// end point survive rounding; for n = 3 the sum 0.999… is still included. With n = 0 the
		// step is infinite and only 0 is seeded. The recursive call then inserts segRel into the
		// seeded list.
		IList<BindedPointPosition> value = new List<BindedPointPosition>();
		double relDist = 1.0 / (double)numFemElement1D;
		double num2 = 0.0;
		while (num2 <= 1.00001)
		{
			BindedPointPosition item3 = new BindedPointPosition(num2, null);
			value.Add(item3);
			num2 += relDist;
		}
		relPositions.Add(seg, value);
		AddRelPosition(numFemElement1D, seg, segRel, refPoint, relPositions);
	}

	/// <summary>
	/// Meshes each 2D element of the member separately. Every segment of its outline, openings and
	/// inner lines must already have an entry in lineNodes.
	/// </summary>
	protected void MeshMember2D(IMember2D structElem, AnalysisModelK2 analysisModel, IDictionary<ISegment3D, IList<IPoint3D>> lineNodes, double elementSize, IDictionary<IRegion3D, IDictionary<RefinePoint, IList<IPoint3D>>> plateAdditionalHoles, IDictionary<int, double> tubeFlags)
	{
		foreach (IElement2D elements2D in structElem.Elements2D)
		{
			IList<IPoint3D> list = new List<IPoint3D>();
			AddNodesRegion(elements2D.GeometricRegion.Outline, lineNodes, list);
			IList<IList<IPoint3D>> list2 = new List<IList<IPoint3D>>();
			foreach (IPolyLine3D opening in elements2D.GeometricRegion.Openings)
			{
				IList<IPoint3D> item = new List<IPoint3D>();
				AddNodesRegion(opening, lineNodes, item);
				list2.Add(item);
			}
			IList<RefinePoint> list3 = null;
			if (plateAdditionalHoles != null)
			{
				// Extra holes are appended after the real openings, and their RefinePoint keys go
				// into list3 in the same order.
				list3 = new List<RefinePoint>();
				if (plateAdditionalHoles.TryGetValue(elements2D.GeometricRegion, out var value))
				{
					foreach (KeyValuePair<RefinePoint, IList<IPoint3D>> item2 in value)
					{
						IList<IPoint3D> value2 = item2.Value;
						list2.Add(value2);
						list3.Add(item2.Key);
					}
				}
			}
			IList<IPolyLine3D> list4 = new List<IPolyLine3D>();
			IList<IList<IPoint3D>> list5 = new List<IList<IPoint3D>>();
			// Duplicate inner lines within 1E-10 are meshed only once.
			foreach (IPolyLine3D innerLine in elements2D.InnerLines)
			{
				if (LineAvailable(innerLine, list4))
				{
					list4.Add(innerLine);
					List<IPoint3D> list6 = new List<IPoint3D>();
					AddNodesRegion(innerLine, lineNodes, list6);
					list5.Add(list6);
				}
			}
			IList<IPoint3D> list7 = new List<IPoint3D>();
			foreach (IPoint3D innerPoint in elements2D.InnerPoints)
			{
				Node item3 = new Node(innerPoint as Point3D);
				list7.Add(item3);
			}
			// Elements listed in tubeFlags use the looser tolerance 0.0005, and their flag value
			// is passed to the shell property.
			double num = 0.0001;
			double num2 = 0.0;
			if (tubeFlags != null && tubeFlags.TryGetValue(elements2D.Id, out var value3))
			{
				num2 = value3;
				num = 0.0005;
			}
			Pshell element2DPShell = GetElement2DPShell(elements2D, num2, analysisModel);
			AdaptPShell(elements2D, element2DPShell, analysisModel);
			analysisModel.Pshells.Add(element2DPShell);
			// The element count is taken before meshing, so SaveFemElemOnStructElements can pick
			// out only the newly generated elements.
			int count = analysisModel.FemElements2D.Count;
			int cord2RId = AddRegionLCS(elements2D.GeometricRegion, analysisModel);
			Matrix44 mcsToGcs = GeomOperation.MatrixRegion(elements2D.GeometricRegion);
			GenerateMeshRegionCM2(analysisModel.Nodes, list, list2, list5, list3, list7, analysisModel.FemElements2D, mcsToGcs, elementSize, structElem.Name, num);
			SaveFemElemOnStructElements(elements2D.Id, element2DPShell.ID, cord2RId, count, analysisModel);
		}
	}

	/// <summary>
	/// Returns -1 when the region's local Z is collinear with global Z within 1E-06; otherwise it
	/// returns the new system's ID. The system is only stored when that ID is positive, but the ID
	/// is returned either way.
	/// </summary>
	protected int AddRegionLCS(IRegion3D region, IAnalysisModel analysisModel)
	{
		Matrix44 matrix44 = GeomOperation.MatrixRegion(region);
		Vector3D vector3D = new Vector3D(0.0, 0.0, 1.0);
		if (!GeomOperation.IsCollinear(matrix44.AxisZ, vector3D, 1E-06))
		{
			Cord2R cord2R = CreateCoordSystem(region);
			if (cord2R.ID > 0)
			{
				analysisModel.Cord2Rs.Add(cord2R);
			}
			return cord2R.ID;
		}
		return -1;
	}

	/// <summary>
	/// Applies only to elements whose Id is in rigidPlates. It clones the bending material under a
	/// new ID, so other shells using the original keep their stiffness. The clone is then used for
	/// bending and membrane, with a bending ratio of 100000 and the transverse ratio scaled by the
	/// same factor. If the material ID is not found, the shell is left unchanged. ToDictionary
	/// throws if two materials share an ID.
	/// </summary>
	protected void AdaptPShell(IElement2D elem2D, Pshell pshell, IAnalysisModel analysisModel)
	{
		if (rigidPlates == null || !rigidPlates.Contains(elem2D.Id))
		{
			return;
		}
		AnalysisModelK2 analysisModelK = analysisModel as AnalysisModelK2;
		if (analysisModelK.MaterialsIso.ToDictionary((MaterialIso g) => g.ID, (MaterialIso g) => g).TryGetValue(pshell.IdMaterialBending, out var value))
		{
			MaterialIso materialIso = new MaterialIso();
			materialIso.Emodulus = value.Emodulus;
			materialIso.Gmodulus = value.Gmodulus;
			materialIso.Nu = value.Nu;
			materialIso.Rho = value.Rho;
			materialIso.A = value.A;
			materialIso.TRef = value.TRef;
			materialIso.ID = lastMaterialId++;
			analysisModelK.MaterialsIso.Add(materialIso);
			double num = 100000.0;
			pshell.BendingMomentInertiaRatio = num;
			pshell.TransverseInertiaRatio *= num;
			pshell.IdMaterialBending = materialIso.ID;
			pshell.IdMaterialMembrane = materialIso.ID;
		}
	}

	private void DebugWritePoints(IList<IPoint3D> nodeOutline)
	{
	}

	/// <summary>
	/// Returns false when an equal polyline within 1E-10 is already in varLines.
	/// </summary>
	private bool LineAvailable(IPolyLine3D inline, IList<IPolyLine3D> varLines)
	{
		foreach (IPolyLine3D varLine in varLines)
		{
			if (GeomOperation.IsEqual(inline, varLine, 1E-10))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Defines the system by the region origin, a point on the local Z axis (0,0,1) and a point in
	/// the local XZ plane (1,0,1), both transformed to global coordinates. Each call takes a new ID
	/// from lastCord2RId.
	/// </summary>
	private Cord2R CreateCoordSystem(IRegion3D greg)
	{
		Matrix44 matrix = GeomOperation.MatrixRegion(greg);
		IPoint3D iPoint3D = new Point3D(0.0, 0.0, 1.0);
		IPoint3D iPoint3D2 = new Point3D(1.0, 0.0, 1.0);
		iPoint3D2 = matrix.TransformToGCS(iPoint3D2);
		iPoint3D = matrix.TransformToGCS(iPoint3D);
		return new Cord2R
		{
			PointOrigin = (matrix.Origin as Point3D),
			PointZ = iPoint3D,
			PointZX = iPoint3D2,
			ID = lastCord2RId++
		};
	}

	/// <summary>
	/// Appends the FEM elements created since originCountFemElem2D to the structural element's
	/// list. It then stamps every element in that list, including ones saved by earlier calls for
	/// the same ID, with the given shell and coordinate system IDs.
	/// </summary>
	private void SaveFemElemOnStructElements(int structElemID, int pshellId, int cord2RId, int originCountFemElem2D, AnalysisModelK2 analysisModel)
	{
		if (!analysisModel.MapStructuralElem2D.TryGetValue(structElemID, out var value))
		{
			value = new List<IFemElement2D>();
			analysisModel.MapStructuralElem2D.Add(structElemID, value);
		}
		for (int i = originCountFemElem2D; i < analysisModel.FemElements2D.Count; i++)
		{
			value.Add(analysisModel.FemElements2D[i]);
		}
		foreach (IFemElement2D item in value)
		{
			item.IdPshell = pshellId;
			item.Mcid = cord2RId;
		}
	}

	/// <summary>
	/// Collects the nodes of every segment in order, skipping a node that repeats the previous one
	/// within 0.0001, such as the shared end of two segments. The far-away starting node ensures
	/// the first real node is always kept. For segments [a,b,c] and [c,d,a], this gives a,b,c,d,a,
	/// and the closing a is then removed. Every entry in lineNodes must be a Node.
	/// </summary>
	private void AddNodesRegion(IPolyLine3D pline, IDictionary<ISegment3D, IList<IPoint3D>> lineNodes, IList<IPoint3D> nodeOutline)
	{
		Node node = new Node(100000.0, 10000.0, -25000.0);
		foreach (ISegment3D segment in pline.Segments)
		{
			foreach (Node item in lineNodes[segment])
			{
				if (!((IPoint3D)item).IsEqualWithTolerance((IPoint3D)node, 0.0001))
				{
					nodeOutline.Add(item);
					node = item;
				}
			}
		}
		if (nodeOutline.Count <= 1)
		{
			return;
		}
		Node node2 = nodeOutline[0] as Node;
		Node node3 = nodeOutline[nodeOutline.Count - 1] as Node;
		if (((IPoint3D)node2).IsEqualWithTolerance((IPoint3D)node3, 0.0001))
		{
			nodeOutline.Remove(node3);
		}
	}

	/// <summary>
	/// Takes split positions from the storage, updates them, fills each interval up to elementSize,
	/// turns them into nodes in lineNodes and adds those nodes to analysisNodes.
	/// </summary>
	public void CreateMeshOnLines(double elementSize, IList<IPoint3D> analysisNodes, IContainerStorage structuralStorage, IDictionary<ISegment3D, IList<IPoint3D>> lineNodes, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
	{
		IDictionary<ISegment3D, IList<double>> dictionary = CreateRelPositions(structuralStorage);
		UpdateRelativePositions(dictionary);
		IDictionary<ISegment3D, IList<double>> relPositions = AddInterMediatePoints(elementSize, null, dictionary);
		CreatePointsFromRelativePositions(relPositions, lineNodes, initialImperfections);
		AddNodesToAnalysisModel(lineNodes, analysisNodes);
	}

	/// <summary>
	/// Sorts each segment's positions and lets GetRelativePositions append points for each
	/// consecutive interval into a new list. A segment with fewer than two positions ends up with
	/// an empty list. The input dictionary is not changed.
	/// </summary>
	protected IDictionary<ISegment3D, IList<double>> AddInterMediatePoints(double elementSize, IDictionary<ISegment3D, IList<AddPosition>> addPossition, IDictionary<ISegment3D, IList<double>> relPositions)
	{
		IDictionary<ISegment3D, IList<double>> dictionary = new Dictionary<ISegment3D, IList<double>>();
		foreach (KeyValuePair<ISegment3D, IList<double>> relPosition in relPositions)
		{
			IList<double> list = relPosition.Value.OrderBy((double it) => it).ToList();
			ISegment3D key = relPosition.Key;
			IList<AddPosition> value2 = null;
			if (addPossition != null)
			{
				addPossition.TryGetValue(key, out value2);
			}
			IList<double> list2 = new List<double>();
			for (int i = 0; i < list.Count - 1; i++)
			{
				double segRelMin = list[i];
				double segRelMax = list[i + 1];
				GetRelativePositions(key, segRelMin, segRelMax, elementSize, value2, list2);
			}
			dictionary.Add(key, list2);
		}
		return dictionary;
	}

	/// <summary>
	/// Uses sizes[key][i] as the element size of interval i, so that list needs one entry per
	/// interval. Without sizes for a segment, the last size used is kept, starting at 0.1.
	/// Positions are not sorted here. Both sizes and addPossition must be non-null.
	/// </summary>
	protected IDictionary<ISegment3D, IList<double>> AddInterMediatePoints(IDictionary<ISegment3D, IList<double>> relPositions, IDictionary<ISegment3D, IList<double>> sizes, IDictionary<ISegment3D, IList<AddPosition>> addPossition)
	{
		IDictionary<ISegment3D, IList<double>> dictionary = new Dictionary<ISegment3D, IList<double>>();
		double elementSize = 0.1;
		foreach (KeyValuePair<ISegment3D, IList<double>> relPosition in relPositions)
		{
			IList<double> value = relPosition.Value;
			ISegment3D key = relPosition.Key;
			IList<double> value2 = null;
			sizes.TryGetValue(key, out value2);
			addPossition.TryGetValue(key, out var value3);
			IList<double> list = new List<double>();
			for (int i = 0; i < value.Count - 1; i++)
			{
				double segRelMin = value[i];
				double segRelMax = value[i + 1];
				if (value2 != null)
				{
					elementSize = value2[i];
				}
				GetRelativePositions(key, segRelMin, segRelMax, elementSize, value3, list);
			}
			dictionary.Add(key, list);
		}
		return dictionary;
	}
}
