using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using AnalysisModel;
using GALVENO.DataModel;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	/// <summary>
	/// Fem mesh components helpers
	/// </summary>
	public static class FemMeshHelper
	{
		/// <summary>
		/// Converts the mesh to geometry.
		/// </summary>
		/// <param name="ideStructElement2D">The IDE structure element2 d.</param>
		/// <param name="geometryFemMesh">The geometry femmesh.</param>
		/// <param name="meshDeformed">if set to <c>true</c> [mesh deformed].</param>
		/// <param name="deforIncrease">The defor increase.</param>
		public static void ConvertToGeometry(int ideStructElement2D, IAnalysisModel analysisModel, IDictionary<int, IPoint3D> nodesDxyz, GraphicFemMesh geometryFemMesh, bool meshDeformed, double deforIncrease, bool boundaryOnly = false)
		{
			// Cleared first, so an early return still leaves an empty mesh rather than stale
			// geometry.
			geometryFemMesh.FemMeshPoints.Clear();
			geometryFemMesh.FemMeshSegments.Clear();
			if (analysisModel == null)
			{
				return;
			}
			if (analysisModel.MapStructuralElem2D == null)
			{
				return;
			}
			if (analysisModel.MapStructuralElem2D.ContainsKey(ideStructElement2D))
			{
				var listElement2Ds = analysisModel.MapStructuralElem2D[ideStructElement2D];
				// The comparer treats (a,b) and (b,a) as one edge, so an edge shared by two
				// elements is found regardless of winding.
				HashSet<MeshEdge> pairList = new HashSet<MeshEdge>(new MeshEdgeEqualityComparer());
				HashSet<int> nodeIds = new HashSet<int>();
				foreach (IFemElement2D femElement in listElement2Ds)
				{
					// Quads contribute four nodes and four closing edges; any other element is
					// read as a triangle using nodes 0 to 2.
					if (femElement.IsQuad4)
					{
						if (!nodeIds.Contains(femElement.IdNode0))
						{
							nodeIds.Add(femElement.IdNode0);
						}
						if (!nodeIds.Contains(femElement.IdNode1))
						{
							nodeIds.Add(femElement.IdNode1);
						}
						if (!nodeIds.Contains(femElement.IdNode2))
						{
							nodeIds.Add(femElement.IdNode2);
						}
						if (!nodeIds.Contains(femElement.IdNode3))
						{
							nodeIds.Add(femElement.IdNode3);
						}
						// With boundaryOnly an edge added twice is removed, leaving only edges
						// used by a single element, which form the outline.
						AddEdgeToList(pairList, new MeshEdge(femElement.IdNode0, femElement.IdNode1), boundaryOnly);
						AddEdgeToList(pairList, new MeshEdge(femElement.IdNode1, femElement.IdNode2), boundaryOnly);
						AddEdgeToList(pairList, new MeshEdge(femElement.IdNode2, femElement.IdNode3), boundaryOnly);
						AddEdgeToList(pairList, new MeshEdge(femElement.IdNode3, femElement.IdNode0), boundaryOnly);
					}
					else
					{
						if (!nodeIds.Contains(femElement.IdNode0))
						{
							nodeIds.Add(femElement.IdNode0);
						}
						if (!nodeIds.Contains(femElement.IdNode1))
						{
							nodeIds.Add(femElement.IdNode1);
						}
						if (!nodeIds.Contains(femElement.IdNode2))
						{
							nodeIds.Add(femElement.IdNode2);
						}
						AddEdgeToList(pairList, new MeshEdge(femElement.IdNode0, femElement.IdNode1), boundaryOnly);
						AddEdgeToList(pairList, new MeshEdge(femElement.IdNode1, femElement.IdNode2), boundaryOnly);
						AddEdgeToList(pairList, new MeshEdge(femElement.IdNode2, femElement.IdNode0), boundaryOnly);
					}
				}

				// These bounds are computed but not read later in this method.
				int femNodeIdMin = 0;
				int femNodeIdMax = 1;
				foreach (int nodeId in nodeIds)
				{
					if (femNodeIdMin > nodeId)
					{
						femNodeIdMin = nodeId;
					}
					if (femNodeIdMax < nodeId)
					{
						femNodeIdMax = nodeId;
					}
					// Every node id used by an element must exist in MapedNodes and be an INode.
					var node = analysisModel.MapedNodes[nodeId] as INode;
					// Points are clones, so applying displacement never moves the model's own
					// nodes.
					var cloned = node.CreateClone();
					if (nodesDxyz != null & meshDeformed == true)
					{
						// When deformed, every node needs an entry in nodesDxyz. Example:
						// displacement 0.002 with deforIncrease 500 moves the point by 1.
						var displFem = nodesDxyz[node.Id];
						cloned.X += displFem.X * deforIncrease;
						cloned.Y += displFem.Y * deforIncrease;
						cloned.Z += displFem.Z * deforIncrease;
					}
					geometryFemMesh.FemMeshPoints.Add(cloned.Id, cloned);
				}

				IPoint3D firstpoint = null, secondPoint = null;
				// Segments are only built when both end points exist in the point map.
				foreach (var item in pairList)
				{
					if (geometryFemMesh.FemMeshPoints.TryGetValue(item.First, out firstpoint) && geometryFemMesh.FemMeshPoints.TryGetValue(item.Second, out secondPoint))
					{
						geometryFemMesh.FemMeshSegments.Add(new LineSegment3D(firstpoint, secondPoint));
					}
				}
			}
		}
		
		/// <summary>
		/// Holds edge of FEM mesh.
		/// </summary>
		private struct MeshEdge
		{
			public int First;
			public int Second;

			public MeshEdge(int first, int second)
			{
				this.First = first;
				this.Second = second;
			}
		}

		/// <summary>
		///  Class implements Equals ( == ) for FEM mesh edge.
		/// </summary>
		private class MeshEdgeEqualityComparer : IEqualityComparer<MeshEdge>
		{
			public bool Equals(MeshEdge edge1, MeshEdge edge2)
			{
				if (edge1.First == edge2.First && edge1.Second == edge2.Second)
				{
					return true;
				}

				if (edge1.First == edge2.Second && edge1.Second == edge2.First)
				{
					return true;
				}

				return false;
			}

			/// <summary>
			/// Hash uses the ordered pair so reversed edges land in the same bucket, as Equals
			/// requires.
			/// </summary>
			public int GetHashCode(MeshEdge edge)
			{
				int minValue = Math.Min(edge.First, edge.Second);
				int maxValue = Math.Max(edge.First, edge.Second);
				
                return HashCode.Combine<int, int>(minValue, maxValue);
			}
		}

		/// <summary>
		/// Prepare element labels.
		/// </summary>
		/// <param name="listElem1Ds">The list elem1 ds.</param>
		/// <param name="dictionaryNodes">The dictionary nodes.</param>
		/// <param name="labels">The labels.</param>
		public static void PrepareElement1DLabels(ICollection<IFemElement1D> listElem1Ds, IDictionary<int, IPoint3D> dictionaryNodes, ICollection<ElementLabel> labels)
		{
			if (listElem1Ds == null || dictionaryNodes == null)
			{
				return;
			}

			foreach (IFemElement1D item in listElem1Ds)
			{
				IPoint3D beginPoint;
				dictionaryNodes.TryGetValue(item.IdBeginNode, out beginPoint);

				IPoint3D endPoint;
				dictionaryNodes.TryGetValue(item.IdEndNode, out endPoint);

				if (beginPoint != null && endPoint != null)
				{
					// The sum of both ends, halved below, is the element midpoint.
					var center = beginPoint.Add(endPoint);
					if (center != null)
					{
						ElementLabel label = new ElementLabel();
						label.Name = item.ID.ToString();
						label.Position = center.Multiply(0.5);
						labels.Add(label);
					}
				}
			}
		}

		
		/// <summary>
		/// Prepare element labels.
		/// </summary>
		/// <param name="listElem2Ds">The list elem2 ds.</param>
		/// <param name="dictionaryNodes">The dictionary nodes.</param>
		/// <param name="labels">The labels.</param>
		public static void PrepareElement2DLabels(ICollection<IFemElement2D> listElem2Ds, IDictionary<int, IPoint3D> dictionaryNodes, ICollection<ElementLabel> labels)
		{
			if (listElem2Ds == null || dictionaryNodes == null)
			{
				return;
			}

			foreach (IFemElement2D item in listElem2Ds)
			{
				IPoint3D point = GetCenterPoint(dictionaryNodes, item);

				if (point != null)
				{
					ElementLabel label = new ElementLabel();
					label.Name = item.ID.ToString();
					label.Position = point;
					labels.Add(label);
				}
			}
		}

		/// <summary>
		/// Prepare element centers.
		/// </summary>
		/// <param name="listElem2Ds">The list elem2 ds.</param>
		/// <param name="dictionaryNodes">The dictionary nodes.</param>
		/// <param name="centers">The centers.</param>
		public static void PrepareElement2DCenters(ICollection<IFemElement2D> listElem2Ds, IDictionary<int, IPoint3D> dictionaryNodes, IDictionary<int, IPoint3D> centers)
		{
			if (listElem2Ds == null || dictionaryNodes == null)
			{
				return;
			}

			foreach (IFemElement2D item in listElem2Ds)
			{
				IPoint3D point = GetCenterPoint(dictionaryNodes, item);

				if (point != null)
				{
					// Adding an element ID already present in centers throws.
					centers.Add(item.ID, point);
				}
			}
		}

		/// <summary>
		/// Prepares node labels.
		/// </summary>
		/// <param name="nodes">The nodes.</param>
		/// <param name="labels">The labels.</param>
		public static void PrepareNodeLabels(ICollection<IPoint3D> nodes, ICollection<ElementLabel> labels)
		{
			if (nodes == null)
			{
				return;
			}

			foreach (IPoint3D point in nodes)
			{
				// Only points that are INode get a label, since the label is the node id.
				INode node = point as INode;
				if (node != null)
				{
					ElementLabel label = new ElementLabel();
					label.Name = node.Id.ToString();
					label.Position = new Point3D(point);
					labels.Add(label);
				}
			}
		}
		
		/// <summary>
		/// Gets the center point.
		/// </summary>
		/// <param name="dictionaryNodes">The dictionary nodes.</param>
		/// <param name="element2D">The element2 d.</param>
		public static IPoint3D GetCenterPoint(IDictionary<int, IPoint3D> dictionaryNodes, IFemElement2D element2D)
		{
			if (element2D == null || dictionaryNodes == null)
			{
				return null;
			}

			IPoint3D p0 = null, p1 = null, p2 = null, p3 = null;
			if (GetNodes(dictionaryNodes, element2D, ref p0, ref p1, ref p2, ref p3) == false)
			{
				return null;
			}

			return GetCenterPoint(p0, p1, p2, p3);
		}

		/// <summary>
		/// Gets the center point.
		/// </summary>
		/// <param name="point0">The point0.</param>
		/// <param name="point1">The point1.</param>
		/// <param name="point2">The point2.</param>
		/// <param name="point3">The point3.</param>
		public static IPoint3D GetCenterPoint(IPoint3D point0, IPoint3D point1, IPoint3D point2, IPoint3D point3)
		{
			// Three points are required; a null fourth point selects the triangle average.
			if (point0 == null || point1 == null || point2 == null)
			{
				return null;
			}

			if (point3 != null)
			{
				return new Point3D((point0.X + point1.X + point2.X + point3.X) / 4, (point0.Y + point1.Y + point2.Y + point3.Y) / 4, (point0.Z + point1.Z + point2.Z + point3.Z) / 4);  
			}
			else
			{
				return new Point3D((point0.X + point1.X + point2.X) / 3, (point0.Y + point1.Y + point2.Y) / 3, (point0.Z + point1.Z + point2.Z) / 3);
			}
		}

		/// <summary>
		/// Creates the deformed line of the member.
		/// </summary>
		/// <param name="beam"></param>
		/// <param name="analysisModel"></param>
		/// <param name="nodesDxyz"></param>
		/// <param name="scale"></param>
		public static IPolyLine3D CreateDeformedLine(IMember1D beam, IAnalysisModel analysisModel, IDictionary<int, IPoint3D> nodesDxyz, double scale)
		{
			IPolyLine3D deformedLine = new PolyLine3D();
			foreach (var element1D in beam.Elements1D)
			{
				foreach(var feMElem in analysisModel.MapStructuralElem1D[element1D.Id])
				{
					IPoint3D beginNode = analysisModel.MapedNodes[feMElem.IdBeginNode];
					IPoint3D deform1 = nodesDxyz[feMElem.IdBeginNode].Multiply(scale);
					IPoint3D beginNodeDeformed = beginNode.Add(deform1);
					IPoint3D endNode = analysisModel.MapedNodes[feMElem.IdEndNode];
					IPoint3D deform2 = nodesDxyz[feMElem.IdEndNode].Multiply(scale);
					IPoint3D endNodeDeformed = endNode.Add(deform2);
					ISegment3D segment = new LineSegment3D(beginNodeDeformed, endNodeDeformed);
					deformedLine.Add(segment);
				}				
			}
			return deformedLine;
		}

		/// <summary>
		/// Creates the deformed line of the member.
		/// </summary>
		/// <param name="beam"></param>
		/// <param name="analysisModel"></param>
		/// <param name="nodesDxyz"></param>
		/// <param name="scale"></param>
		public static IPolyLine3D CreateDeformedLineForSMember(IMember1D beam, IAnalysisModel analysisModel, IDictionary<int, IPoint3D> nodesDxyz, double scale)
		{
			IPolyLine3D deformedLine = new PolyLine3D();
			foreach (var element1D in beam.Elements1D)
			{
				if (analysisModel.MapStructureElem1D.TryGetValue(element1D.Id, out var feMeleemntList))
				{
					foreach (var feMElem in feMeleemntList)
					{
						IPoint3D beginNode = analysisModel.MapedNodes[feMElem.IdBeginNode];
						IPoint3D deform1 = nodesDxyz[feMElem.IdBeginNode].Multiply(scale);
						IPoint3D beginNodeDeformed = beginNode.Add(deform1);
						IPoint3D endNode = analysisModel.MapedNodes[feMElem.IdEndNode];
						IPoint3D deform2 = nodesDxyz[feMElem.IdEndNode].Multiply(scale);
						IPoint3D endNodeDeformed = endNode.Add(deform2);
						ISegment3D segment = new LineSegment3D(beginNodeDeformed, endNodeDeformed);
						deformedLine.Add(segment);
					}
				}				
			}
			return deformedLine;
		}

		/// <summary>
		/// Prepares the dictionary of nodes.
		/// </summary>
		/// <param name="structElemId">The struct elem id.</param>
		public static IDictionary<int, IPoint3D> PrepareDictionaryOfNodesOneElem2D(int structElemId, IAnalysisModel analysisModel, IDictionary<int, IPoint3D> nodesDxyz,
																						  bool meshDeformed, double deforIncrease)
		{
			if (analysisModel == null)
			{
				return null;
			}
			// Returns null when the element has no mesh, unlike an empty dictionary.
			if (analysisModel.MapStructuralElem2D.ContainsKey(structElemId))
			{
				var listElement2Ds = analysisModel.MapStructuralElem2D[structElemId];
				HashSet<int> element2DNodes = new HashSet<int>();

				// Find all nodes
				foreach (IFemElement2D femElement in listElement2Ds)
				{
					AddNodeToDictionary(element2DNodes, femElement.IdNode0);
					AddNodeToDictionary(element2DNodes, femElement.IdNode1);
					AddNodeToDictionary(element2DNodes, femElement.IdNode2);
					// Triangles pass their fourth id too; ids of zero or below are ignored by
					// AddNodeToDictionary.
					AddNodeToDictionary(element2DNodes, femElement.IdNode3);
				}

				IDictionary<int, IPoint3D> dictionaryNodes = new Dictionary<int, IPoint3D>();

				// Only nodes listed in analysisModel.Nodes are returned, and each needs a
				// displacement entry when deformed.
				foreach (var node in analysisModel.Nodes)
				{
					if (element2DNodes.Contains(node.Id))
					{
						var cloned = node.CreateClone();
						if (nodesDxyz != null & meshDeformed == true)
						{
							var displFem = nodesDxyz[node.Id];
							cloned.X += displFem.X * deforIncrease;
							cloned.Y += displFem.Y * deforIncrease;
							cloned.Z += displFem.Z * deforIncrease;
						}
						dictionaryNodes.Add(cloned.Id, cloned);
					}
				}

				return dictionaryNodes;
			}
			return null;
		}

		/// <summary>
		/// Prepares the dictionary of nodes.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		public static IDictionary<int, IPoint3D> PrepareDictionaryOfNodes(IAnalysisModel analysisModel, IDictionary<int, IPoint3D> nodesDxyz,
																			    bool meshDeformed, double deforIncrease)
		{
			if (analysisModel == null)
			{
				return null;
			}

			HashSet<int> element2DNodes = new HashSet<int>();

			// Find all nodes
			foreach (var femElement in analysisModel.FemElements1D)
			{
				AddNodeToDictionary(element2DNodes, femElement.IdBeginNode);
				AddNodeToDictionary(element2DNodes, femElement.IdEndNode);
			}

			// Find all nodes
			foreach (var femElement in analysisModel.FemElements2D)
			{
				AddNodeToDictionary(element2DNodes, femElement.IdNode0);
				AddNodeToDictionary(element2DNodes, femElement.IdNode1);
				AddNodeToDictionary(element2DNodes, femElement.IdNode2);
				AddNodeToDictionary(element2DNodes, femElement.IdNode3);
			}

			IDictionary<int, IPoint3D> dictionaryNodes = new Dictionary<int, IPoint3D>();

			foreach (var node in analysisModel.Nodes)
			{
				if (element2DNodes.Contains(node.Id))
				{
					var cloned = node.CreateClone();
					// Nodes without a displacement entry keep their original position.
					if (nodesDxyz != null & meshDeformed == true && nodesDxyz.TryGetValue(node.Id, out var displFem))
					{
						cloned.X += displFem.X * deforIncrease;
						cloned.Y += displFem.Y * deforIncrease;
						cloned.Z += displFem.Z * deforIncrease;
					}
					dictionaryNodes.Add(cloned.Id, cloned);
				}
			}

			return dictionaryNodes;
		}

		/// <summary>
		/// Prepare dictionary of nodes.
		/// </summary>
		/// <param name="listElem2Ds">The list elem2 ds.</param>
		/// <param name="listElem1Ds">The list elem1 ds.</param>
		/// <param name="analysisModel">The analysis model.</param>
		public static IDictionary<int, IPoint3D> PrepareDictionaryOfNodes(IList<IFemElement2D> listElem2Ds, IList<IFemElement1D> listElem1Ds, IAnalysisModel analysisModel, IDictionary<int, IPoint3D> nodesDxyz,
																			    bool meshDeformed, double deforIncrease)
		{
			if (analysisModel == null)
			{
				return null;
			}
			HashSet<int> element2DNodes = new HashSet<int>();

			// Find all nodes
			if (listElem1Ds != null)
			{
				foreach (var femElement in listElem1Ds)
				{
					AddNodeToDictionary(element2DNodes, femElement.IdBeginNode);
					AddNodeToDictionary(element2DNodes, femElement.IdEndNode);
				}
			}

			// Find all nodes
			if (listElem2Ds != null)
			{
				foreach (var femElement in listElem2Ds)
				{
					AddNodeToDictionary(element2DNodes, femElement.IdNode0);
					AddNodeToDictionary(element2DNodes, femElement.IdNode1);
					AddNodeToDictionary(element2DNodes, femElement.IdNode2);
					AddNodeToDictionary(element2DNodes, femElement.IdNode3);
				}
			}

			// Built from MapedNodes ids; ids missing there or not INode are silently skipped.
			IDictionary<int, IPoint3D> dictionaryNodes = new Dictionary<int, IPoint3D>(element2DNodes.Count);

			foreach (int id in element2DNodes)
			{
				if (analysisModel.MapedNodes.TryGetValue(id, out var analyNode) && analyNode is INode node)
				{
					var cloned = node.CreateClone();
					if (nodesDxyz != null && meshDeformed == true && nodesDxyz.TryGetValue(node.Id, out var displFem))
					{
						cloned.X += displFem.X * deforIncrease;
						cloned.Y += displFem.Y * deforIncrease;
						cloned.Z += displFem.Z * deforIncrease;
					}
					dictionaryNodes.Add(cloned.Id, cloned);
				}
			}

			return dictionaryNodes;
		}

		/// <summary>
		/// Adds the node id to the element2 d nodes dictornary.
		/// </summary>
		/// <param name="element2DNodes">The element2 d nodes.</param>
		/// <param name="nodeID">The node ID.</param>
		public static void AddNodeToDictionary(HashSet<int> element2DNodes, int nodeID)
		{
			if (element2DNodes == null || nodeID <= 0)
			{
				return;
			}
			if (element2DNodes.Contains(nodeID))
			{
				return;
			}

			element2DNodes.Add(nodeID);
		}

		/// <summary>
		/// Prepares element labels by user results.
		/// </summary>
		/// <param name="elemResults">The elem results.</param>
		/// <param name="listElem2Ds">The list elem2 ds.</param>
		/// <param name="dictionaryNodes">The dictionary nodes.</param>
		/// <param name="labels">The labels.</param>
		public static void PrepareElement2DUserLabels(IDictionary<int, string> elemResults, ICollection<IFemElement2D> listElem2Ds, IDictionary<int, IPoint3D> dictionaryNodes, ICollection<ElementLabel> labels)
		{
			if (listElem2Ds == null || dictionaryNodes == null)
			{
				return;
			}

			string value = string.Empty;
			foreach (IFemElement2D item in listElem2Ds)
			{
				IPoint3D point = GetCenterPoint(dictionaryNodes, item);

				if (point != null)
				{
					ElementLabel label = new ElementLabel();
					label.Name = item.ID.ToString();

					// A result text replaces the element ID as label when one exists; elemResults
					// must not be null.
					if (elemResults.TryGetValue(item.ID, out value))
					{
						label.Name = value;
					}

					label.Position = point;
					labels.Add(label);
				}
			}
		}

		/// <summary>
		/// Reads the quad edges.
		/// </summary>
		/// <param name="femQuadElements">The fem quad elements.</param>
		private static void ReadQuadEdges(ICollection<IFemElement2D> femQuadElements, HashSet<MeshEdge> pairList)
		{
			foreach (IFemElement2D element in femQuadElements)
			{
				if (element.IsQuad4)
				{
					AddEdgeToList(pairList, new MeshEdge(element.IdNode0, element.IdNode1));
					AddEdgeToList(pairList, new MeshEdge(element.IdNode1, element.IdNode2));
					AddEdgeToList(pairList, new MeshEdge(element.IdNode2, element.IdNode3));
					AddEdgeToList(pairList, new MeshEdge(element.IdNode3, element.IdNode0));
				}
				else
				{
					AddEdgeToList(pairList, new MeshEdge(element.IdNode0, element.IdNode1));
					AddEdgeToList(pairList, new MeshEdge(element.IdNode1, element.IdNode2));
					AddEdgeToList(pairList, new MeshEdge(element.IdNode2, element.IdNode0));
				}
			}
		}

		/// <summary>
		/// Reads the 1 d edges.
		/// </summary>
		/// <param name="fem1DElements">The fem1 d elements.</param>
		private static void Read1DEdges(ICollection<IFemElement1D> fem1DElements, HashSet<MeshEdge> pairList)
		{
			foreach (IFemElement1D element in fem1DElements)
			{
				AddEdgeToList(pairList, new MeshEdge(element.IdBeginNode, element.IdEndNode));
			}
		}

		/// <summary>
		/// Adds the edge to pair list. We need to get unique edges, which means we need to remove second time added edge, because once is from one element and second is from another one element.
		/// </summary>
		/// <param name="pairList">The pair list.</param>
		/// <param name="edge">The edge.</param>
		private static void AddEdgeToList(HashSet<MeshEdge> pairList, MeshEdge edge, bool boundaryOnly = false)
		{
			// We need to get just unique edges, however get ready for render.
			if (boundaryOnly)
			{
				if (pairList.Remove(edge) == false)
				{
					pairList.Add(edge);
				}
			}
			else
			{
				if (pairList.Contains(edge) == false)
				{
					pairList.Add(edge);
				}
			}
		}

		/// <summary>
		/// Gets the nodes.
		/// </summary>
		/// <param name="dictionaryNodes">The dictionary nodes.</param>
		/// <param name="element2D">The element2 d.</param>
		/// <param name="point0">The point0.</param>
		/// <param name="point1">The point1.</param>
		/// <param name="point2">The point2.</param>
		/// <param name="point3">The point3.</param>
		private static bool GetNodes(IDictionary<int, IPoint3D> dictionaryNodes, IFemElement2D element2D, ref IPoint3D point0, ref IPoint3D point1, ref IPoint3D point2, ref IPoint3D point3)
		{
			dictionaryNodes.TryGetValue(element2D.IdNode0, out point0);
			dictionaryNodes.TryGetValue(element2D.IdNode1, out point1);
			dictionaryNodes.TryGetValue(element2D.IdNode2, out point2);
			if (point0 == null || point1 == null || point2 == null)
			{
				return false;
			}

			if (element2D.IsQuad4)
			{
				dictionaryNodes.TryGetValue(element2D.IdNode3, out point3);
				if (point3 == null)
				{
					return false;
				}
			}

			return true;
		}
	}
}
