/*
 * Sets principal directions of 1D elements, finds 2D finite elements at a point or inside a
 * rectangle or circle, collects element nodes, prunes unreferenced nodes and dumps the model as
 * text. GetFemElements narrows candidates through a member's mesh index, or takes every 2D
 * element, then tests each candidate geometrically. It falls back to the single-point search when
 * an area search yields nothing. RemFreeNodes builds a used flag per node from every referencing
 * entity, drops orphan RBE3s before their nodes are marked, then deletes unflagged nodes.
 * AnalysisModelWriter writes each entity's ToString output into a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using AnalysisModel.Mesh;

namespace AnalysisModel
{
	public class AnalysisModelOperation
	{
		/// <summary>
		/// Tolerance on a point's local Z when deciding it lies in an element's plane: 0.000005 off
		/// the plane passes, 0.00002 does not.
		/// </summary>
		private const double MeshPrecision = 0.00001;
		
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("analysismodel.analysismodeloperation");

		public AnalysisModelOperation()
		{
		}

		/// <summary>
		/// Shifts a beam id by 10000, so beam 5 gives rod id 10005.
		/// </summary>
		public static int StructRodId(int beamId)
		{
			return beamId + 10000;
		}

        /// <summary>
        /// sets orthotropic directions of the element 
        /// </summary>
        /// <param name="femElem"></param>
        /// <param name="elemLcs"></param>
        /// <param name="crossSection"></param>
        public static void SetPrincipleDirrection(IFemElement1D femElem, GALVENO.Geometry3D.IMatrix44 elemLcs, ICrossSection crossSection, bool setPrinciple)
		{
			//set all directions to principal
			femElem.DirectionXPrinciple = femElem.DirectionX;
			femElem.DirectionYPrinciple = femElem.DirectionY;
			femElem.DirectionZPrinciple = femElem.DirectionZ;

			// Principal directions and Alpha are reset first, so when setPrinciple is false or the
			// cross-section or LCS is null the element keeps its own directions with zero
			// rotation.
			femElem.Alpha = 0;

            // initial setting -> principle = directions for all cross sections in first step
            if (setPrinciple &&
				crossSection != null && elemLcs != null)
			{
				// calculate principle directions for orthotropic cross sections
				double alpha = crossSection.CssCharact.Alpha + crossSection.CrossSectionRotation;
                // The rotation is the cross-section's characteristic angle plus its own rotation,
                // so 0.2 and 0.1 give 0.3.
                SetPrincipleDirection(femElem, elemLcs, alpha, setPrinciple);
			}
		}

		/// <summary>
		/// Does nothing when setPrinciple is false. An angle within 0.001 of zero resets the
		/// principal direction to the element direction with Alpha 0. A larger angle rotates a copy
		/// of the element LCS about its own X axis and stores the rotated Y axis as the principal
		/// direction, with Alpha set to that angle.
		/// </summary>
		public static void SetPrincipleDirection(IFemElement1D femElem, GALVENO.Geometry3D.IMatrix44 elemLcs, double alpha, bool setPrinciple)
		{
            if (setPrinciple)
            {
                if (!Extension.IsEqual(alpha, 0, 0.001))
                {
                    Matrix44 RotLCS = new Matrix44(elemLcs);

                    RotLCS.Rotate(alpha, RotLCS.AxisX);

                    var PrinY = RotLCS.AxisY;

                    femElem.DirectionXPrinciple = PrinY.DirectionX;
                    femElem.DirectionYPrinciple = PrinY.DirectionY;
                    femElem.DirectionZPrinciple = PrinY.DirectionZ;
                    femElem.Alpha = alpha;
                }
                else
                {
                    femElem.DirectionXPrinciple = femElem.DirectionX;
                    femElem.DirectionYPrinciple = femElem.DirectionY;
                    femElem.DirectionZPrinciple = femElem.DirectionZ;

                    femElem.Alpha = 0;
                }
            }            
        }

		/// <summary>
		/// Dispatches on the runtime type of areaDefinition. Null searches at the point only, and a
		/// rectangle or circle searches that area, falling back to the point search when the result
		/// is null or empty. Any other type throws ArgumentException.
		/// </summary>
		public IList<IFemElement2D> GetFemElements(IAnalysisModel analysisModel, IMember2D member2D, IPoint3D point, bool isLcs, object areaDefinition)
		{
			if (areaDefinition == null)
				return GetFemElementsAtPoint(analysisModel, member2D, point, isLcs);
			if (areaDefinition is IRectangularShape)
			{
				var elementsInRect = GetFemElementsInRectangle(analysisModel, member2D, point, isLcs, areaDefinition as IRectangularShape);
				if (elementsInRect == null || elementsInRect.Count == 0)
					return GetFemElementsAtPoint(analysisModel, member2D, point, isLcs);
				return elementsInRect;
			}
			if (areaDefinition is ICircleShape)
			{
				var elementsInCircle = GetFemElementsInCircle(analysisModel, member2D, point, isLcs, areaDefinition as ICircleShape);
				if (elementsInCircle == null || elementsInCircle.Count == 0)
					return GetFemElementsAtPoint(analysisModel, member2D, point, isLcs);
				return elementsInCircle;
			}
			throw new ArgumentException("AnalysisModelOperation.GetFemElements - unsupported type");
		}

		/// <summary>
		/// Returns 2D elements whose mapped region holds the point inside or on its outline.
		/// Without a member, every model element is tested and the point is taken as global
		/// whatever isLcs says. With a member, the point is kept in both systems: the member-local
		/// copy queries the mesh index in a one-element-size window, and the global copy drives the
		/// geometric test. The member case needs the model to be an AnalysisModelK2.
		/// </summary>
		private IList<IFemElement2D> GetFemElementsAtPoint(IAnalysisModel analysisModel, IMember2D member2D, IPoint3D point, bool isLcs)
		{
			DateTime start = DateTime.Now;

			IList<IFemElement2D> retVal = new List<IFemElement2D>();
			IDictionary<int, IRegion3D> mappedRegions = GetMappedRegions(analysisModel);

			SpinLock retValLock = new SpinLock();

			IList<IFemElement2D> candidateElements = null;
			IPoint3D point2 = null;
			if (member2D == null)
			{
				candidateElements = analysisModel.FemElements2D;
				point2 = new Point3D(point);
			}
			else
			{
				Member2dMeshIndex<IFemElement2D> meshIndexes = (analysisModel as AnalysisModelK2).GetMeshIndexes().GetIndexForMember(analysisModel, member2D);
				IPoint3D wcpoint;
				if (isLcs)
				{
					wcpoint = new Point3D(point);
					point2 = meshIndexes.LocalCoordSystem.TransformToGCS(point);
				}
				else
				{
					wcpoint = meshIndexes.LocalCoordSystem.TransformToLCS(point);
					point2 = new Point3D(point);
				}
				candidateElements = meshIndexes.GetElements(wcpoint.X, wcpoint.Y, analysisModel.MeshSetupData.ElementSize, analysisModel.MeshSetupData.ElementSize,  analysisModel.MeshSetupData, true);				
			}

			foreach (var element2D in candidateElements)
			{
				bool lockTaken = false;
				IRegion3D femElemPolygon;
				// Elements with no mapped region are skipped.
				if (!mappedRegions.TryGetValue(element2D.ID, out femElemPolygon))
				{
					continue;
				}
				// The in-place transform below works on this copy, leaving the entry in
				// MappedRegions unchanged.
				IRegion3D femElemPolygonCopy = new Region3D(femElemPolygon);
				// The element plane's LCS comes from the first outline edge's start and end and
				// the second edge's end; a null matrix skips the element.
				IMatrix44 LCSMatrix = GeomOperation.GetLCSMatrix(femElemPolygonCopy.Outline[0].StartPoint, femElemPolygonCopy.Outline[0].EndPoint, femElemPolygonCopy.Outline[1].EndPoint);
				if (LCSMatrix == null)
					continue;

				// POINT IS IN THE PLANE
				IPoint3D checkPointLCS = LCSMatrix.TransformToLCS(point2);
				// Only points within MeshPrecision of the element plane reach the in-plane
				// containment test.
				if (checkPointLCS.Z < MeshPrecision && checkPointLCS.Z > -1 * MeshPrecision)
				{
					// PERFORM IN THE FEM ELEM PLANE
					GeomOperation.TransformToLCS(LCSMatrix, femElemPolygonCopy);
					var isOn = GeomOperation.IsPointOn(femElemPolygonCopy, checkPointLCS, 0.0001);
					// Inside, on a border node or on a border curve all count as hits, with
					// tolerance 0.0001.
					if (isOn.Equals(IntersectionResults.Inside) ||
						isOn.Equals(IntersectionResults.OnBorderNode) ||
						isOn.Equals(IntersectionResults.OnBorderCurve))
					{
						try
						{
							// lockTaken is reset every iteration, so Exit runs only when Enter
							// took the lock.
							retValLock.Enter(ref lockTaken);
							retVal.Add(element2D);
						}
						finally
						{
							if (lockTaken) retValLock.Exit();
						}
					}
				}
			}

			TimeSpan duration = DateTime.Now - start;
			ideaLogger.LogInformation($"AnalysisModelOperation.GetFemElementsAtPoint time of operation : {duration.TotalMilliseconds}");

			return retVal;
		}

		/// <summary>
		/// Returns elements whose centre, in local coordinates, lies in a Width by Height rectangle
		/// centred on the point. Without a member, the LCS comes from the first three nodes of the
		/// first element found at the point, and every element is a candidate; with no element at
		/// the point the result is null. With a member, the member LCS is used and the index window
		/// is the rectangle enlarged by one element size.
		/// </summary>
		private IList<IFemElement2D> GetFemElementsInRectangle(IAnalysisModel analysisModel, IMember2D member2D, IPoint3D point, bool isLcs, IRectangularShape areaDefinition)
		{
			IList<IFemElement2D> candidateElements = null;
			IPoint3D checkedPointLCS = null;
			IMatrix44 lcsMatix;
			if (member2D == null)
			{
				candidateElements = analysisModel.FemElements2D;

				IPoint3D point2 = new Point3D(point);

				
				IList<IFemElement2D> femElemsAtPoint = GetFemElementsAtPoint(analysisModel, member2D, point, isLcs);
				if (femElemsAtPoint == null || femElemsAtPoint.Count < 1)
				{
					return null;
				}
				IFemElement2D femElem = femElemsAtPoint[0];
				lcsMatix = GeomOperation.GetLCSMatrix(analysisModel.MapedNodes[femElem.IdNode0], analysisModel.MapedNodes[femElem.IdNode1], analysisModel.MapedNodes[femElem.IdNode2]);
				checkedPointLCS = new Point3D(point);
				checkedPointLCS = lcsMatix.TransformToLCS(checkedPointLCS);
			}
			else
			{
				Member2dMeshIndex<IFemElement2D> meshIndexes = (analysisModel as AnalysisModelK2).GetMeshIndexes().GetIndexForMember(analysisModel, member2D);
				if (isLcs)
				{
					checkedPointLCS = new Point3D(point);
					meshIndexes.LocalCoordSystem.TransformToGCS(point);
				}
				else
				{
					checkedPointLCS = meshIndexes.LocalCoordSystem.TransformToLCS(point);
					IPoint3D point2 = new Point3D(point);
				}

				candidateElements = meshIndexes.GetElements(checkedPointLCS.X, checkedPointLCS.Y, areaDefinition.Width + analysisModel.MeshSetupData.ElementSize, areaDefinition.Height + analysisModel.MeshSetupData.ElementSize, analysisModel.MeshSetupData, true);
				lcsMatix = meshIndexes.LocalCoordSystem;
			}

			if (lcsMatix == null)
			{
				return null;
			}
			IList<IFemElement2D> retList = new List<IFemElement2D>();
			foreach (IFemElement2D element2D in candidateElements)
			{
				IPoint3D elementCenterPoint = GetCenterPoint(analysisModel, element2D);
				IPoint3D elementCenterPointUnogled = lcsMatix.TransformToLCS(elementCenterPoint);

				// Bounds are inclusive and tolerant: a point at local X 2 with Width 1 accepts
				// centres from X 1.5 to 2.5, and likewise in Y with Height.
				if (Extension.IsGreaterOrEqual(elementCenterPointUnogled.X, checkedPointLCS.X - 0.5 * areaDefinition.Width) &&
					Extension.IsLesserOrEqual(elementCenterPointUnogled.X, checkedPointLCS.X + 0.5 * areaDefinition.Width) &&
					Extension.IsGreaterOrEqual(elementCenterPointUnogled.Y, checkedPointLCS.Y - 0.5 * areaDefinition.Height) &&
					Extension.IsLesserOrEqual(elementCenterPointUnogled.Y, checkedPointLCS.Y + 0.5 * areaDefinition.Height))
				{
					retList.Add(element2D);
				}
			}
			return retList;
		}

		/// <summary>
		/// Same flow as GetFemElementsInRectangle, but the index window is 2·Radius plus one
		/// element size, and an element is kept when its centre lies within Radius of the checked
		/// point.
		/// </summary>
		private IList<IFemElement2D> GetFemElementsInCircle(IAnalysisModel analysisModel, IMember2D member2D, IPoint3D point, bool isLcs, ICircleShape circleDefinition)
		{
			IList<IFemElement2D> candidateElements = null;
			IPoint3D checkedPointLCS = null;
			IMatrix44 lcsMatix;
			if (member2D == null)
			{
				candidateElements = analysisModel.FemElements2D;

				IPoint3D point2 = new Point3D(point);


				IList<IFemElement2D> femElemsAtPoint = GetFemElementsAtPoint(analysisModel, member2D, point, isLcs);
				if (femElemsAtPoint == null || femElemsAtPoint.Count < 1)
				{
					return null;
				}
				IFemElement2D femElem = femElemsAtPoint[0];
				lcsMatix = GeomOperation.GetLCSMatrix(analysisModel.MapedNodes[femElem.IdNode0], analysisModel.MapedNodes[femElem.IdNode1], analysisModel.MapedNodes[femElem.IdNode2]);
				checkedPointLCS = new Point3D(point);
				checkedPointLCS = lcsMatix.TransformToLCS(checkedPointLCS);
			}
			else
			{
				Member2dMeshIndex<IFemElement2D> meshIndexes = (analysisModel as AnalysisModelK2).GetMeshIndexes().GetIndexForMember(analysisModel, member2D);
				if (isLcs)
				{
					checkedPointLCS = new Point3D(point);
					meshIndexes.LocalCoordSystem.TransformToGCS(point);
				}
				else
				{
					checkedPointLCS = meshIndexes.LocalCoordSystem.TransformToLCS(point);
					IPoint3D point2 = new Point3D(point);
				}

				candidateElements = meshIndexes.GetElements(checkedPointLCS.X, checkedPointLCS.Y, 2*circleDefinition.Radius + analysisModel.MeshSetupData.ElementSize, 2*circleDefinition.Radius + analysisModel.MeshSetupData.ElementSize, analysisModel.MeshSetupData, true);
				lcsMatix = meshIndexes.LocalCoordSystem;
			}

			if (lcsMatix == null)
			{
				return null;
			}
			IList<IFemElement2D> retList = new List<IFemElement2D>();
			foreach (IFemElement2D element2D in candidateElements)
			{
				IPoint3D elementCenterPoint = GetCenterPoint(analysisModel, element2D);
				IPoint3D elementCenterPointUnogled = lcsMatix.TransformToLCS(elementCenterPoint);

				if (Extension.IsLesserOrEqual(~GeomOperation.Subtract(elementCenterPointUnogled, checkedPointLCS), circleDefinition.Radius))
				{
					retList.Add(element2D);
				}
			}
			return retList;
		}

		/// <summary>
		/// Averages three corner nodes, or four when IsQuad4 is set; nodes (0,0,0), (3,0,0) and
		/// (0,3,0) give (1,1,0).
		/// </summary>
		public static IPoint3D GetCenterPoint(IAnalysisModel analysisModel, IFemElement2D element)
		{
			IPoint3D p4 = null;
			IPoint3D p1 = analysisModel.MapedNodes[element.IdNode0];
			IPoint3D p2 = analysisModel.MapedNodes[element.IdNode1];
			IPoint3D p3 = analysisModel.MapedNodes[element.IdNode2];
			if (element.IsQuad4)
				p4 = analysisModel.MapedNodes[element.IdNode3];

			IPoint3D point = GeomOperation.Add(p1, p2);
			point = GeomOperation.Add(point, p3);
			if (p4 != null)
			{
				point = GeomOperation.Add(point, p4);
				point = GeomOperation.Multiply(point, 0.25);
			}
			else
				point = GeomOperation.Multiply(point, 0.333333333333333333333);
			return point;
		}

		private IDictionary<int, IRegion3D> GetMappedRegions(IAnalysisModel analysisModel)
		{
			return analysisModel.MappedRegions;
		}

		/// <summary>
		/// Collects the distinct node ids of all 2D elements mapped to structural element id, in
		/// first-seen order. An id missing from MapStructuralElem2D gives an empty list.
		/// </summary>
		public static IList<int> MemberNodes(int id, IAnalysisModel analysisModel)
		{
			IList<int> retVal = new List<int>();
			IList<IFemElement2D> elems;
			if (analysisModel.MapStructuralElem2D.TryGetValue(id, out elems))
			{
				for (int i = 0; i < elems.Count; i++)
				{
					IFemElement2D femElement2D = elems[i];
					TryAddAnode(retVal, femElement2D.IdNode0);
					TryAddAnode(retVal, femElement2D.IdNode1);
					TryAddAnode(retVal, femElement2D.IdNode2);
					if (femElement2D.IsQuad4)
					{
						TryAddAnode(retVal, femElement2D.IdNode3);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Gathers distinct node ids of the given elements, then returns their points from
		/// MapedNodes; ids not found there are left out.
		/// </summary>
		public static IList<IPoint3D> MemberNodes(IList<IFemElement2D> listElems, IAnalysisModel analysisModel)
		{
			IList<int> aNodesIndexes = new List<int>();
			IList<IPoint3D> retVal = new List<IPoint3D>();
			for (int i = 0; i < listElems.Count; i++)
			{
				IFemElement2D femElement2D = listElems[i];
				TryAddAnode(aNodesIndexes, femElement2D.IdNode0);
				TryAddAnode(aNodesIndexes, femElement2D.IdNode1);
				TryAddAnode(aNodesIndexes, femElement2D.IdNode2);
				if (femElement2D.IsQuad4)
				{
					TryAddAnode(aNodesIndexes, femElement2D.IdNode3);
				}
			}

			IPoint3D p = null;
			for (int j = 0; j < aNodesIndexes.Count; j++)
			{
				int i = aNodesIndexes[j];
				if (analysisModel.MapedNodes.TryGetValue(i, out p))
				{
					retVal.Add(p);
				}
			}
			return retVal;
		}

		/// <summary>
		/// The linear Contains check keeps ids unique while preserving insertion order.
		/// </summary>
		private static void TryAddAnode(IList<int> memberNodes, int idnode)
		{
			if (!memberNodes.Contains(idnode))
				memberNodes.Add(idnode);
		}

		/// <summary>
		/// Two elements with the same ID make Dictionary.Add throw ArgumentException.
		/// </summary>
		public static IDictionary<int, IFemElement2D> GetMappedFemElems(IAnalysisModel analysisModel)
		{
			IDictionary<int, IFemElement2D> mappedFemElems = new Dictionary<int, IFemElement2D>();
			for (int i = 0; i < analysisModel.FemElements2D.Count; i++)
			{
				IFemElement2D femElem = analysisModel.FemElements2D[i];
				mappedFemElems.Add(femElem.ID, femElem);
			}

			return mappedFemElems;
		}


		/// <summary>
		/// Remove nodes not referenced by elements.
		/// </summary>
		/// <param name="analysisModel"></param>
		/// <param name="cancellationToken"></param>
		public static void RemFreeNodes(IAnalysisModel analysisModel, CancellationToken cancellationToken)
		{
			// Every node starts flagged unused, keyed by its Node id; each node must be a Node,
			// and a duplicate id makes Add throw.
			Dictionary<int, bool> flagList = new Dictionary<int, bool>(analysisModel.Nodes.Count);
			foreach (IPoint3D node in analysisModel.Nodes)
			{
				flagList.Add((node as Node).Id, false);
			}

			foreach (var femElement2D in analysisModel.FemElements2D)
			{
				foreach (var nodeId in femElement2D.Nodes)
				{
					// The indexer setter adds a referenced id that is not a model node as a used
					// entry, which is harmless since only false entries are removed.
					flagList[nodeId] = true;
				}
			}

			foreach (IFemElement1D femElement1D in analysisModel.CBushs)
			{
				flagList[femElement1D.IdBeginNode] = true;
				flagList[femElement1D.IdEndNode] = true;
			}
			foreach (IFemElement1D femElement1D in analysisModel.FemElements1D)
			{
				flagList[femElement1D.IdBeginNode] = true;
				flagList[femElement1D.IdEndNode] = true;
			}
			foreach (ISpring spring in analysisModel.Springs)
			{
				// Springs mark only ids already present, so a spring end outside the node list
				// adds no entry.
				if (flagList.ContainsKey(spring.Node0))
					flagList[spring.Node0] = true;
				if (flagList.ContainsKey(spring.Node1))
					flagList[spring.Node1] = true;
			}
			foreach (ICGap gap in analysisModel.CGaps)
			{
				flagList[gap.IdBeginNode] = true;
				flagList[gap.IdEndNode] = true;
			}
			foreach (ISinglePointConstraint condition in analysisModel.SinglePointsConstraint)
			{
				flagList[condition.IdNode] = true;
			}

			cancellationToken.ThrowIfCancellationRequested();
			// Orphan RBE3s are dropped before RBE nodes are marked, so an RBE3 whose grid node
			// nothing else uses does not keep itself or its slaves alive. Every RBE3 grid node
			// must already be a key here, or the dictionary lookup in RemoveFreeRbe throws.
			RemoveFreeRbe(analysisModel.Rbes3, flagList);

			foreach (IRbe3 rbe3 in analysisModel.Rbes3) //rbe can have free grid point
			{
				flagList[rbe3.GridNode] = true;
				foreach (int i in rbe3.GridNodes)
				{
					flagList[i] = true; //rbe3 ref slaves
				}
			}
			foreach (Rbe2 rbe2 in (analysisModel as AnalysisModelK2).Rbes)
			{
				flagList[rbe2.GridNode] = true;
				foreach (int i in rbe2.GridNodes)
				{
					flagList[i] = true; //rbe2 ref slaves
				}
			}

			foreach (CBcond cBcond in (analysisModel as AnalysisModelK2).CBconds)
			{
				flagList[cBcond.GC] = true;
			}

			cancellationToken.ThrowIfCancellationRequested();
			// flagList is not changed after this lazy query, and the id-to-node map is built only
			// when something is to be removed.
			var removNodesKeys = flagList.Where(b => b.Value == false);
			if (removNodesKeys.Any())
			{
				Dictionary<int, IPoint3D> mappedNodes = analysisModel.Nodes.ToDictionary(b => (b as Node).Id, b => b);
				foreach (KeyValuePair<int, bool> keyValuePair in removNodesKeys)
				{
					analysisModel.Nodes.Remove(mappedNodes[keyValuePair.Key]);
				}
			}
		}

		/// <summary>
		/// Removes each RBE3 whose grid node is unflagged and is no RBE3's slave. Matches are
		/// collected first and removed afterwards, so the list is not changed while being
		/// enumerated.
		/// </summary>
		private static void RemoveFreeRbe(IList<IRbe3> rbes3, Dictionary<int, bool> nodeFlags)
		{
			List<IRbe3> freeRbes = new List<IRbe3>();
			foreach (IRbe3 keyValuePair in rbes3)
			{
				if (nodeFlags[keyValuePair.GridNode] == false)
				{
					if (IsFreeRbeGridNode(keyValuePair, rbes3))
						freeRbes.Add(keyValuePair);
				}
			}

			foreach (IRbe3 technological in freeRbes)
			{
				rbes3.Remove(technological);
			}
		}

		/// <summary>
		/// Returns false once the grid node appears among any RBE3's slave nodes, including the
		/// RBE3 being tested.
		/// </summary>
		private static bool IsFreeRbeGridNode(IRbe3 rbe3, IList<IRbe3> rbes3)
		{
			foreach (IRbe3 rbe in rbes3)
			{
				foreach (int gridNode in rbe.GridNodes)
				{
					if (rbe3.GridNode == gridNode)
						return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// Entity kinds are written in this fixed order, each element's ToString as one entry, with
	/// AnalysisModelK2 RBE2s appended last.
	/// </summary>
	public static class AnalysisModelWriter
	{
		public static void WriteTextFile(IAnalysisModel analysisModel, string fileName)
		{
			IList<string> writerStrings = new List<string>();
			SetList(analysisModel.Nodes, writerStrings);
			SetList(analysisModel.FemElements1D, writerStrings);
			SetList(analysisModel.FemElements2D, writerStrings);
			SetList(analysisModel.Rbes3, writerStrings);
			SetList(analysisModel.Springs, writerStrings);
			SetList(analysisModel.Cord2Rs, writerStrings);
			SetList(analysisModel.CBushs, writerStrings);
			SetList(analysisModel.PBushs20, writerStrings);
			SetList(analysisModel.PBushs21, writerStrings);
			SetList(analysisModel.CGaps, writerStrings);
			SetList(analysisModel.PGaps, writerStrings);
			SetList(analysisModel.PshellsItf, writerStrings);
			SetList(analysisModel.Mpcs, writerStrings);

			if (analysisModel is AnalysisModelK2)
			{
				SetList((analysisModel as AnalysisModelK2).Rbes, writerStrings);
			}
			WriteFile(writerStrings, fileName);
		}

		public static void WriteFile(IList<string> writerStrings, string fileName)
		{
			// Append set to false overwrites an existing file.
			StreamWriter file = new StreamWriter(fileName, false);
			foreach (string name in writerStrings)
			{
				file.WriteLine(name);
			}
			file.Close();
		}

		/// <summary>
		/// Taking a non-generic IEnumerable lets any entity list be passed; a multi-line card still
		/// becomes one entry.
		/// </summary>
		public static void SetList(System.Collections.IEnumerable array, IList<string> writer)
		{
			foreach (var e in array)
			{
				string line = e.ToString();
				writer.Add(line);
			}
		}
	}
}
