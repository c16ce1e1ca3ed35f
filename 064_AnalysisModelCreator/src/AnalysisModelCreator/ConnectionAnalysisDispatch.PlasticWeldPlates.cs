/*
 * Turns each plate-to-plate weld into a plastic shell model: every weld segment becomes a strip of
 * quad shell elements tied to the connected plates by RBE3 links. AddWeldElementPlasticPlates
 * drives the work and uses the helpers below to place nodes, project them onto the weld edge or a
 * plate plane, create the shell property and number new elements. The caller supplies two
 * per-segment node lists, one for area nodes and one for edge nodes. The first pass over a segment
 * fills them and later passes reuse them, so element counts must stay aligned between passes.
 * IsConnected separately checks whether weld nodes can pass a unit load into a plate's existing
 * mesh.
 */
using SyneLin.Connections.Model;
using GALVENO;
using GALVENO.Geometry3D;
using SyneLin.Connections;
using GALVENO.DataModel;
using SyneLin.Connections.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using GALVENO.Geometry2D;
using AnalysisModel.PropertyData;
using WelmeVan;
using PrideZa.AppErrorHandler;

namespace AnalysisModelCreator
{
	public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
	{
		private void AddWeldElementPlasticPlates(IWeld wld, bool opositeSide, IList<int> drivedPoints, IAnalysisModel analysisModel,
			IList<IList<Node>> rbeNodesTotal, IList<IList<Node>> rbeNodesEdgeTotal)
		{
			// New shell elements are numbered on from here, one ID per element.
			int lasFem2DId = GetLasFemElem2DId(analysisModel);

			IList<IPoint3D> rbeNodesUplift = null;
			IList<IPoint3D> rbeNodesLowerUplift = null;
			// Intermittent welds are split into their segments. Each Line1/Line2 pair is meshed as
			// its own unit cell with index j.
			var geometry = wld.WeldType.HasFlag(WeldTypeCode._FILLET_INTERMITTENT) ? (wld as IIntermittentWeld).GetIntermittentSegments() : wld.Geometry;
			int lines1Cnt = geometry.Line1.Count();

			// The two shared lists get one empty slot per segment on the first call. A later call
			// reuses the filled slots, so they must hold at least lines1Cnt entries.
			if (!rbeNodesTotal.Any())
			{
				for (int i = 0; i < lines1Cnt; i++)
				{
					IList<Node> l1 = new List<Node>();
					rbeNodesTotal.Add(l1);

					IList<Node> l11 = new List<Node>();
					rbeNodesEdgeTotal.Add(l11);
				}
			}
			
			for (int j = 0; j < lines1Cnt; j++)
			{
				// Part 0 is taken as the parent plate and part 1 as the area plate. Any further
				// parts are collected as extra plates and linked like the parent plate.
				IPlate plateParent = wld.ConnectedParts[0] as IPlate;
				IPlate plateArea = wld.ConnectedParts[1] as IPlate;

				int connectedPartCount = wld.ConnectedParts.Count();

				IList<IPlate> fillets = new List<IPlate>();
				for (int i = 2; i < connectedPartCount; i++) fillets.Add(wld.ConnectedParts[i] as IPlate);

				IList<Node> rbeNodesArea = rbeNodesTotal[j];
				IList<Node> rbeNodesEdge = rbeNodesEdgeTotal[j];

				// Despite the names, the first flag is true when this segment's area-node list is
				// empty and the second when its edge-node list is empty. These flags decide
				// whether nodes are created now or reused.
				bool areEdgeNodesEmpty = !rbeNodesArea.Any();
				bool areEdgeNodes = !rbeNodesEdge.Any();

				// Builds a one-segment copy of the weld so the solid geometry routine sees only
				// segment j. The plate edge reference still comes from the whole weld.
				WeldGeometry geom = new WeldGeometry();
				geom.Line1 = new PolyLine3D(new[] { geometry.Line1[j] });
				geom.Line2 = new PolyLine3D(new[] { geometry.Line2[j] });
				geom.RelatedPltEdge = wld.Geometry.RelatedPltEdge;
				IWeldGeometry unitCellWeldGeom = geom;

				IWeld unitCellWld = wld.Clone();
				unitCellWld.Geometry = unitCellWeldGeom;

				unitCellWld.UniqueId = wld.UniqueId;
				// Partial-penetration groove welds get their solid outline from the PJP routine.
				// Both routines return the upper and lower point lists through ref.
				bool isPJP = wld.WeldType == WeldTypeCode.FIELD_PARTIAL_GROOVE ||
							 wld.WeldType == WeldTypeCode.GROOVE_PARTIAL_PENETRATION;
				if (isPJP)
					SyneLin.Connections.Commands.WeldTools.GetSolidWeldGeometryPJP(unitCellWld, opositeSide, ref rbeNodesUplift, ref rbeNodesLowerUplift);
				else
					SyneLin.Connections.Commands.WeldTools.GetSolidWeldGeometry(unitCellWld, opositeSide, ref rbeNodesUplift, ref rbeNodesLowerUplift);

				// This return leaves the whole method, so any remaining segments are not meshed.
				if (rbeNodesUplift == null || rbeNodesLowerUplift == null) return;

				// The mesh size is the area plate's element size, or the global maximum if it has
				// none, reduced to the parent plate's size when that is smaller. Example: area
				// 0.01 and parent 0.005 give 0.005.
				double regionMeshSize = 0.02;
				if (platesElemSize.TryGetValue(plateArea.UniqueId, out regionMeshSize) == false)
					regionMeshSize = meshSetup.MaxSize;

				double size = 0.02;
				if (platesElemSize.TryGetValue(plateParent.UniqueId, out size))
					regionMeshSize = Math.Min(regionMeshSize, size);

				IPoint3D plateToPointBottom = null;
				IPoint3D plateToPointTop = null;
				// Each side's thickness point is the midpoint of its bottom and top points. The
				// distance between the two sides is the segment length that the elements divide.
				GetThicknessPoints(rbeNodesUplift, isPJP, out plateToPointBottom, out plateToPointTop);
				IPoint3D thicknessPoint1 = new Point3D((plateToPointBottom.X + plateToPointTop.X) * 0.5, (plateToPointBottom.Y + plateToPointTop.Y) * 0.5, (plateToPointBottom.Z + plateToPointTop.Z) * 0.5);

				IPoint3D plateToPointBottom2 = null;
				IPoint3D plateToPointTop2 = null;
				GetThicknessPoints(rbeNodesLowerUplift, isPJP, out plateToPointBottom2, out plateToPointTop2);
				IPoint3D thicknessPoint2 = new Point3D((plateToPointBottom2.X + plateToPointTop2.X) * 0.5, (plateToPointBottom2.Y + plateToPointTop2.Y) * 0.5, (plateToPointBottom2.Z + plateToPointTop2.Z) * 0.5);

				IPoint3D heightPoint = null;
				IPoint3D heightPoint2 = null;
				IPoint3D heightPoint3 = null;
				AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.GetHeightPoints(rbeNodesUplift, out heightPoint, out heightPoint2, out heightPoint3);

				IPoint3D rbeEdgeRefPoint1;
				IPoint3D rbeEdgeRefPoint2;
				// The two reference points set the local Y of the strip's two node rows. PJP uses
				// the midpoints of height points 1-2 and 2-3, and other welds use 1-2 and 1-3.
				if (isPJP)
				{
					rbeEdgeRefPoint1 = new Point3D((heightPoint.X + heightPoint2.X) * 0.5, (heightPoint.Y + heightPoint2.Y) * 0.5, (heightPoint.Z + heightPoint2.Z) * 0.5);
					rbeEdgeRefPoint2 = new Point3D((heightPoint2.X + heightPoint3.X) * 0.5, (heightPoint2.Y + heightPoint3.Y) * 0.5, (heightPoint2.Z + heightPoint3.Z) * 0.5);
				}
				else
				{
					rbeEdgeRefPoint1 = new Point3D((heightPoint.X + heightPoint2.X) * 0.5, (heightPoint.Y + heightPoint2.Y) * 0.5, (heightPoint.Z + heightPoint2.Z) * 0.5);
					rbeEdgeRefPoint2 = new Point3D((heightPoint.X + heightPoint3.X) * 0.5, (heightPoint.Y + heightPoint3.Y) * 0.5, (heightPoint.Z + heightPoint3.Z) * 0.5);
				}

				// The weld size becomes the shell thickness, scaled by √2 for PJP. Very short
				// segments end the method. Example: size 0.006 and length 0.0005 give 0.083 ≤ 0.1,
				// so it returns.
				double startPtDistance = wld.Size;
				if (isPJP) startPtDistance *= Math.Sqrt(2);
				double distance = GeomOperation.Distance(thicknessPoint1, thicknessPoint2);
				if (distance / startPtDistance <= 0.1)
					return;

				IMatrix44 lcs = GeomOperation.GetLCSMatrix(thicknessPoint1, thicknessPoint2, plateToPointTop);

				var areaPl = plateArea.LCS;
				IMatrix44 mtx1 = plateParent.LCS;

				// A weld counts as planar when both plates' Z axes are collinear and PlaneWeld
				// reports false for the upper outline.
				bool isPlanarWeld = false;
				if (GeomOperation.IsCollinear(areaPl.AxisZ, mtx1.AxisZ) && !AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.PlaneWeld(rbeNodesUplift))
					isPlanarWeld = true;

				// pArea lies one unit along the area plate's local Z. It orients lcsWedge, whose X
				// axis follows the weld's first Line2 segment, not segment j.
				IPoint3D pArea = areaPl.TransformToGCS(new GALVENO.Geometry3D.Point3D(0.0, 0.0, 1.0));
				var edgePl = wld.Geometry.Line2[0];
				IMatrix44 lcsWedge = GeomOperation.GetLCSMatrix(edgePl.StartPoint, edgePl.EndPoint, pArea);

				regionMeshSize *= analysisModel.MeshSetupData.WeldRefFactor;
				if (regionMeshSize < analysisModel.MeshSetupData.MinSize)
					regionMeshSize = analysisModel.MeshSetupData.MinSize;
				// Example: length 0.1 with mesh 0.02 gives 5 elements. The count is never below 1.
				int divWeldNum = (int)Math.Round(distance / regionMeshSize);
				divWeldNum = Math.Max(divWeldNum, 1);

				// Existing edge nodes come two per element, so the division is forced to match
				// them. Example: 8 edge nodes give 4 elements whatever the mesh size says.
				if (!areEdgeNodes && divWeldNum * 2 != rbeNodesEdgeTotal[j].Count)
					divWeldNum = rbeNodesEdgeTotal[j].Count / 2;

				var eSize = distance / divWeldNum;
				// Each interior station adds two columns deltaSize apart, so neighbouring elements
				// do not share nodes. Example: 3 divisions place columns at 0, e-δ/2, e+δ/2,
				// 2e-δ/2, 2e+δ/2 and 3e, six per row, and elements use pairs (0,1), (2,3), (4,5).
				const double deltaSize = 0.0001;
				IPoint3D rbeNodesTop = lcs.TransformToLCS(rbeEdgeRefPoint1);
				IPoint3D rbeNodesBottom = lcs.TransformToLCS(rbeEdgeRefPoint2);
				IList<IPoint3D> upper = new List<IPoint3D>();
				IList<IPoint3D> lower = new List<IPoint3D>();

				double newX = 0.0;
				// The argument order is crossed: 'upper' gets the second reference point's Y and
				// 'lower' gets the first. The node lists below cross back, so upperUid lies at
				// rbeEdgeRefPoint1 and lowerUid at rbeEdgeRefPoint2.
				AddWeldElemPoints(newX, rbeNodesBottom.Y, rbeNodesTop.Y, upper, lower);

				for (int i = 1; i < divWeldNum; i++)
				{
					newX = i * eSize;
					AddWeldElemPoints(newX - deltaSize * 0.5, rbeNodesBottom.Y, rbeNodesTop.Y, upper, lower);
					AddWeldElemPoints(newX + deltaSize * 0.5, rbeNodesBottom.Y, rbeNodesTop.Y, upper, lower);
				}

				newX = divWeldNum * eSize;
				AddWeldElemPoints(newX, rbeNodesBottom.Y, rbeNodesTop.Y, upper, lower);

				// Strip points lie in the weld LCS plane (local Z 0) and become model nodes in
				// global coordinates.
				var upperUid = new List<Node>(lower.Count);
				for (int i = 0; i < lower.Count; i++)
				{
					IPoint3D p = lcs.TransformToGCS(lower[i]);
					Node n = this.AddNodeGeneratedReturned(p, analysisModel.Nodes);
					upperUid.Add(n);
				}

				var lowerUid = new List<Node>(upper.Count);
				for (int i = 0; i < upper.Count; i++)
				{
					IPoint3D p = lcs.TransformToGCS(upper[i]);
					Node n = this.AddNodeGeneratedReturned(p, analysisModel.Nodes);
					lowerUid.Add(n);
				}

				// The element list is created once per weld plate ID. The same list instance is
				// registered in both maps, so later elements appear in both.
				int plateUid = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.GetProperWeldPlateId(unitCellWld, opositeSide);


				IList<IFemElement2D> femElements;
				if (!analysisModel.MapStructuralElem2D.TryGetValue(plateUid, out femElements))
				{
					femElements = new List<IFemElement2D>();
					analysisModel.MapStructuralElem2D.Add(plateUid, femElements);
					analysisModel.MapWeldElements.Add(plateUid, femElements);
				}



				// This list is filled only on a first pass. It stays empty otherwise, which keeps
				// the planar branch below from running.
				IList<Node> rbeNodesEdgeLower = new List<Node>();

				// First pass: nodes at a quarter and three quarters of each element are snapped
				// onto the weld edge line. Projected copies on the parent plate plane become this
				// segment's area nodes.
				if (areEdgeNodesEmpty)
				{
					AddRbeNodesEdge(analysisModel, lcsWedge, upperUid, rbeNodesEdgeLower);
					AdaptToEdge(lcsWedge, rbeNodesEdgeLower);
					TransformToArea(analysisModel, rbeNodesEdgeLower, mtx1, rbeNodesTotal[j]);
				}
				// When no edge nodes exist yet, the lowerUid row supplies them, snapped onto the
				// edge line.
				if (areEdgeNodes)
				{
					AddRbeNodesEdge(analysisModel, lcsWedge, lowerUid, rbeNodesEdgeTotal[j]);
					AdaptToEdge(lcsWedge, rbeNodesEdgeTotal[j]);
                }

				// Each segment gets its own shell property with the weld thickness computed above.
				Pshell pshell = new Pshell();
				AddWeldPShell(analysisModel, pshell, startPtDistance, wld.UniqueId);
				// Elements take consecutive node pairs. opositeSide reverses the node order so the
				// element normal flips. Area is taken as column width times row spacing.
				for (int i = 0; i < lowerUid.Count - 1; i += 2)
				{
					IFemElement2D femEl = new FemElement2D();
					if (opositeSide)
					{
						femEl.IdNode0 = lowerUid[i].Id;
						femEl.IdNode1 = lowerUid[i + 1].Id;
						femEl.IdNode2 = upperUid[i + 1].Id;
						femEl.IdNode3 = upperUid[i].Id;
					}
					else
					{
						femEl.IdNode0 = upperUid[i].Id;
						femEl.IdNode1 = upperUid[i + 1].Id;
						femEl.IdNode2 = lowerUid[i + 1].Id;
						femEl.IdNode3 = lowerUid[i].Id;
					}

					var width = GeomOperation.Distance(lowerUid[i], lowerUid[i + 1]);
					var length = GeomOperation.Distance(lowerUid[i], upperUid[i]);
					femEl.Area = width * length;

					femEl.IsQuad4 = true;
					femEl.IdPshell = pshell.ID;
					femEl.ID = lasFem2DId++;
					analysisModel.FemElements2D.Add(femEl);
					femElements.Add(femEl);
				}

				// Planar case: lowerUid is tied to the area nodes and upperUid to the fresh edge
				// nodes. On a first pass, those nodes are then linked to the parent and area
				// plates.
				if (isPlanarWeld && rbeNodesEdgeLower.Any())
				{
					AddRbe3LinksEdge(rbeNodesTotal[j], lowerUid, analysisModel);

					if (areEdgeNodesEmpty)
					{
						AddRbe3Links(rbeNodesTotal[j], plateParent, GeomOperation.MatrixRegion(plateArea.Geometry), plateArea.Thickness, false, analysisModel);
					}

					AddRbe3LinksEdge(rbeNodesEdgeLower, upperUid, analysisModel);
					if (areEdgeNodesEmpty)
					{
						AddRbe3Links(rbeNodesEdgeLower, plateArea, null, 0, false, analysisModel);
					}
					AddMapWeldPoints(wld.UniqueId, upperUid, analysisModel);
				}
				else
				{
					// Otherwise lowerUid is tied to the edge nodes and upperUid to the area nodes.
					// On a first pass, edge nodes are linked to the area plate, and area nodes to
					// the parent plate and each extra plate.
					IList<IRbe3> addRebs = new List<IRbe3>();
					AddRbe3LinksEdge(rbeNodesEdgeTotal[j], lowerUid, analysisModel, addRebs);

					if (areEdgeNodesEmpty)
					{
						AddRbe3Links(rbeNodesEdgeTotal[j], plateArea, null, 0, false, analysisModel);
					}

					AddRbe3LinksEdge(rbeNodesTotal[j], upperUid, analysisModel, addRebs);
					if (areEdgeNodesEmpty)
					{
						bool isOneSideFillet = WeldTypeCodeExtensions.IsOneSideFillet(wld.WeldType);

						AddRbe3Links(rbeNodesTotal[j], plateParent, GeomOperation.MatrixRegion(plateArea.Geometry), plateArea.Thickness, isOneSideFillet, analysisModel);

						foreach (var item in fillets)
						{
							AddRbe3Links(rbeNodesTotal[j], item, GeomOperation.MatrixRegion(plateArea.Geometry), plateArea.Thickness, isOneSideFillet, analysisModel);
						}
					}
					AddMapWeldPoints(wld.UniqueId, upperUid, analysisModel);
				}

				// Runs once per weld and only when both pending reference lists are non-empty and
				// equal in length. It pairs their first rbeNodesTotal[j].Count entries by index,
				// then clears both lists.
				if (!weldPairedRbe3RefPoints.ContainsKey(wld.UniqueId))
				{
					if (pairedRbe3RefPoints1?.Count > 0)
					{
						if (pairedRbe3RefPoints2?.Count > 0 && pairedRbe3RefPoints1.Count == pairedRbe3RefPoints2.Count)
						{
							weldPairedRbe3RefPoints.Add(wld.UniqueId, new List<Tuple<Node, Node>>());
							for (int i = 0; i < rbeNodesTotal[j].Count; i++)
							{
								Tuple<Node, Node> refPoint = new Tuple<Node, Node>(pairedRbe3RefPoints1[i], pairedRbe3RefPoints2[i]);
								weldPairedRbe3RefPoints[wld.UniqueId].Add(refPoint);
							}
							pairedRbe3RefPoints1.Clear();
							pairedRbe3RefPoints2.Clear();
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the map weld points.
		/// </summary>
		/// <param name="weldUniqueId">The weld unique identifier.</param>
		/// <param name="lowerUid">The lower uid.</param>
		/// <param name="analysisModel">The analysis model.</param>
		private void AddMapWeldPoints(int weldUniqueId, IList<Node> lowerUid, IAnalysisModel analysisModel)
		{
			// Points from every segment of one weld gather under its ID. The first call registers
			// a copy of the nodes, and later calls append to it.
			IList<IPoint3D> mapWelPoints = new List<IPoint3D>(lowerUid);
			IList<IPoint3D> weldPointsExists;
			if (analysisModel.MapWeldPoints.TryGetValue(weldUniqueId, out weldPointsExists))
				weldPointsExists.AddRange(mapWelPoints);
			else
			{
				analysisModel.MapWeldPoints.Add(weldUniqueId, mapWelPoints);
			}
		}

		/// <summary>
		/// Removes the nodes.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		/// <param name="nds">The nds.</param>
		private void RemoveNodes(IAnalysisModel analysisModel, IList<Node> nds)
		{
			// Removes each given node from the model's node collection.
			foreach (Node nd in nds)
			{
				analysisModel.Nodes.Remove(nd);
			}
		}

		/// <summary>
		/// Nodes in areas with transformation.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		/// <param name="rbeNodesEdgeLower">The RBE nodes edge lower.</param>
		/// <param name="lcsAreaPlate">The LCS area plate.</param>
		/// <param name="rbeNodesEdgeArea">The RBE nodes edge area.</param>
		private void TransformToArea(IAnalysisModel analysisModel, IList<Node> rbeNodesEdgeLower, IMatrix44 lcsAreaPlate,
			IList<Node> rbeNodesEdgeArea)
		{
			// Projects each node onto the plate's plane by zeroing local Z, and appends new nodes;
			// the input nodes are left unchanged. Example: local (0.1, 0.02, 0.005) becomes (0.1,
			// 0.02, 0).
			for (int i = 0; i < rbeNodesEdgeLower.Count; i++)
			{
				var p = rbeNodesEdgeLower[i];
				var p2 = lcsAreaPlate.TransformToLCS(new Point3D(p));
				p2.Z = 0;
				var p3 = lcsAreaPlate.TransformToGCS(p2);

				var node = this.AddNodeGeneratedReturned(p3, analysisModel.Nodes);
				rbeNodesEdgeArea.Add(node);
			}
		}

		private void AddWeldPShell(IAnalysisModel analysisModel, Pshell pshell, double weldThickness, int weldUid)
		{
			// Property IDs come from the shared lastPropertyId counter. Materials are set only
			// when the weld has a mapped material. The property is stored only in an
			// AnalysisModelK2, but its ID is consumed either way.
			double weldClwFactor = codeBridge.WeldClwFactor();
			pshell.Clw = weldClwFactor;

			pshell.Weld = true;
			pshell.BendingMomentInertiaRatio = 1;
			pshell.TransverseInertiaRatio = 0.8333;
			pshell.Thickness = weldThickness;
			pshell.ID = lastPropertyId++;

			MaterialIso materialIso;
			if (mapMaterialsWld.TryGetValue(weldUid, out materialIso))
			{
				pshell.IdMaterialBending = materialIso.ID;
				pshell.IdMaterialMembrane = materialIso.ID;
			}

			AnalysisModelK2 model = analysisModel as AnalysisModelK2;
			model?.Pshells.Add(pshell);
		}

		/// <summary>
		/// Adaptations to edges.
		/// </summary>
		/// <param name="lineEdgeSegmentLcs">The line edge segment LCS.</param>
		/// <param name="nodes">The nodes.</param>
		private void AdaptToEdge(IMatrix44 lineEdgeSegmentLcs, IList<Node> nodes)
		{
			// Moves each node in place onto the local X axis by zeroing local Y and Z, so callers'
			// lists keep the same node objects.
			foreach (Node p1 in nodes)
			{
				IPoint3D p2 = lineEdgeSegmentLcs.TransformToLCS(p1);
				p2.Y = 0;
				p2.Z = 0;
				var p3 = lineEdgeSegmentLcs.TransformToGCS(p2);
				p1.X = p3.X;
				p1.Y = p3.Y;
				p1.Z = p3.Z;
			}
		}

		/// <summary>
		/// Adds the weld element points.
		/// </summary>
		/// <param name="xx">The xx.</param>
		/// <param name="upHeightY">Up height y.</param>
		/// <param name="lwHeightY">Lw height y.</param>
		/// <param name="upper">The upper.</param>
		/// <param name="lower">The lower.</param>
		private void AddWeldElemPoints(double xx, double upHeightY, double lwHeightY, IList<IPoint3D> upper, IList<IPoint3D> lower)
		{
			// Adds one point to each row at the same local X with local Z 0.
			IPoint3D pp;
			pp = new Point3D(xx, upHeightY, 0);
			IPoint3D pp2 = new Point3D(xx, lwHeightY, 0);

			upper.Add(pp);
			lower.Add(pp2);
		}

		private void AddRbeNodesEdge(IAnalysisModel analysisModel, IMatrix44 lcsEdgePlate, IList<Node> upperUid,
			IList<Node> rbeNodesEdge)
		{
			// For each element's node pair, adds two nodes at 25% and 75% along it, flattened to
			// the edge LCS plane, so the output has as many nodes as the pairs cover. Example:
			// nodes at x 0 and 0.02 give 0.005 and 0.015.
			for (int i = 0; i < upperUid.Count - 1; i += 2)
			{
				Node n1 = upperUid[i];
				Node n2 = upperUid[i + 1];

				var p1 = lcsEdgePlate.TransformToLCS(new Point3D(n1));
				var p2 = lcsEdgePlate.TransformToLCS(new Point3D(n2));

				var rbeEdge1 = GeomOperation.GetLinearPoint(p1, p2, 0.25);
				rbeEdge1.Z = 0;

				var rbeEdge11 = lcsEdgePlate.TransformToGCS(rbeEdge1);
				Node node = this.AddNodeGeneratedReturned(rbeEdge11, analysisModel.Nodes);
				rbeNodesEdge.Add(node);

				var rbeEdge2 = GeomOperation.GetLinearPoint(p1, p2, 0.75);
				rbeEdge2.Z = 0;
				var rbeEdge22 = lcsEdgePlate.TransformToGCS(rbeEdge2);
				Node node1 = this.AddNodeGeneratedReturned(rbeEdge22, analysisModel.Nodes);
				rbeNodesEdge.Add(node1);
			}
		}

		/// <summary>
		/// Places nodes like AddRbeNodesEdge, then also flattens each one onto the area plate's
		/// plane before creating it.
		/// </summary>
		private void AddRbeNodesArea(IAnalysisModel analysisModel, IMatrix44 lcsEdgePlate, IMatrix44 lcsAreaPlate, IList<Node> lowerUid,
			IList<Node> rbeNodes)
		{
			for (int i = 0; i < lowerUid.Count - 1; i += 2)
			{
				Node n1 = lowerUid[i];
				Node n2 = lowerUid[i + 1];

				var p1 = lcsEdgePlate.TransformToLCS(new Point3D(n1));
				var p2 = lcsEdgePlate.TransformToLCS(new Point3D(n2));

				var rbeEdge1 = GeomOperation.GetLinearPoint(p1, p2, 0.25);
				rbeEdge1.Z = 0;
				var rbeEdge11 = lcsEdgePlate.TransformToGCS(rbeEdge1);

				rbeEdge11 = lcsAreaPlate.TransformToLCS(rbeEdge11);
				rbeEdge11.Z = 0;
				var rbeEdge111 = lcsAreaPlate.TransformToGCS(rbeEdge11);
				Node node = this.AddNodeGeneratedReturned(rbeEdge111, analysisModel.Nodes);
				rbeNodes.Add(node);

				var rbeEdge2 = GeomOperation.GetLinearPoint(p1, p2, 0.75);
				rbeEdge2.Z = 0;
				var rbeEdge22 = lcsEdgePlate.TransformToGCS(rbeEdge2);

				rbeEdge22 = lcsAreaPlate.TransformToLCS(rbeEdge22);
				rbeEdge22.Z = 0;
				var rbeEdge222 = lcsAreaPlate.TransformToGCS(rbeEdge22);
				Node node1 = this.AddNodeGeneratedReturned(rbeEdge222, analysisModel.Nodes);
				rbeNodes.Add(node1);
			}
		}

		private void AddRbe3LinksEdge(IList<Node> rbeNodes, IList<Node> lowerUid, IAnalysisModel analysisModel,
			IList<IRbe3> addRebs = null)
		{
			// Both weld nodes of each pair become dependent nodes of RBE3s weighted equally on the
			// matching pair of reference nodes, for all six components. The loop stops at the
			// shorter list.
			int minCnt = Math.Min(rbeNodes.Count, lowerUid.Count);
			for (int i = 0; i < minCnt; i += 2)
			{
				AddRbe3LinksUnity(analysisModel, lowerUid[i].Id, rbeNodes[i].Id, rbeNodes[i + 1].Id, "123456", addRebs);
				AddRbe3LinksUnity(analysisModel, lowerUid[i + 1].Id, rbeNodes[i].Id, rbeNodes[i + 1].Id, "123456", addRebs);
			}
		}

		private void AddRbe3LinksUnity(IAnalysisModel analysisModel, int gridNode, int gridNode0, int gridNode1, string comps, IList<IRbe3> addRebs)
		{
			// IDs come from the shared lastElemen1DId counter. The optional list also receives
			// each RBE3 that is created.
			Rbe3 rbe3 = new Rbe3();
			rbe3.ID = this.lastElemen1DId++;
			rbe3.GridNode = gridNode;
			rbe3.ComponentNumbers = comps;
			rbe3.ShearContact = true;
			rbe3.AddWeight(gridNode0, 1);
			rbe3.AddWeight(gridNode1, 1);

			analysisModel.Rbes3.Add(rbe3);

			if (addRebs != null)
				addRebs.Add(rbe3);
		}

		private int GetLasFemElem2DId(IAnalysisModel analysisModel)
		{
			// Takes the last element's ID plus one and relies on that element having the highest
			// ID. Example: the last ID 41 gives 42, and an empty model gives 1.
			int lasFem2DId = 1;
			if (analysisModel.FemElements2D.Any())
			{
				lasFem2DId = analysisModel.FemElements2D.Last().ID;
				lasFem2DId++;
			}

			return lasFem2DId;
		}

		private bool IsConnected(IList<Node> nds, IPlate plateArea, Matrix44 lcsEdge, double plateEdgeThickness, IAnalysisModel analysisModel)
		{
			// An empty node list counts as connected. A plate with no mapped shell elements counts
			// as not connected.
			if (!nds.Any())
				return true;

			const int weldLoadCaseId = 2;
			bool isResult = false;
			bool hollowSectionPlate = PartHollowSection(plateArea, connectionModel);
			double weldLoad = 1.0;
			Matrix44 lcsArea = GeomOperation.MatrixRegion(plateArea.Geometry);
			IList<IFemElement2D> plateFemElements = null;
			if (!analysisModel.MapStructuralElem2D.TryGetValue(plateArea.UniqueId, out plateFemElements))
				return false;

			IList<IPlate> plateAndUnCoiled = new List<IPlate>();
			PlateAreaUncoiledPart(plateArea, plateAndUnCoiled);

			IList<IPoint3D> regionNodes = GetRegionNodes(analysisModel, plateFemElements);

			// The free-load analysis is built on the plate's own mesh nodes and elements, and
			// nodes are tested only when it reports no error.
			AnalysisFreeLoad afl = new AnalysisFreeLoad(CreateTransformedNodesForRegion(regionNodes, plateArea.Geometry), plateFemElements, 2);

			if (afl.GetErrNum() == 0)
			{
				for (int i = 0; i < nds.Count; i++)
				{
					Point3D p = nds[i];
					lcsArea.TransformToLCS(p);

					IList<ForceInNode> af = null;
					if (lcsEdge != null)
					{
						double edgeThickness = plateEdgeThickness;
						double plThick = plateArea.Thickness;
						// Hollow-section plates use half of both thicknesses. Example: edge 0.01
						// becomes 0.005 with a spread half-width of 0.0025.
						if (hollowSectionPlate)
						{
							edgeThickness = edgeThickness * 0.5;
							plThick = plThick * 0.5;
						}
						IList<IPoint3D> ptsAndsG = SpreadWeldToPoints(lcsArea, lcsEdge, p, edgeThickness, plThick, edgeThickness * 0.5, RodWeldEdge.notRodWeldInPlateHole);
						ptsAndsG = GetPointsInside(lcsArea, lcsEdge, plateArea.Geometry, edgeThickness, ptsAndsG);
						af = GetLineWeights(weldLoad, ptsAndsG, afl);
					}
					// If spreading gives no weights, a unit load is spread along the weld
					// half-line at intensity 1/length, so the total stays 1. Lines shorter than
					// 1e-10 are skipped.
					if (af == null || af.Count == 0)
					{
						IPoint3D pS = null;
						IPoint3D pE = null;
						GetWeldHalfLine(nds, i, ref pS, ref pE);
						var distWeldLine = GeomOperation.Distance(pS, pE);
						if (distWeldLine > 0.0000000001)
						{
							pS = lcsArea.TransformToLCS(pS);
							pE = lcsArea.TransformToLCS(pE);
							double normaLoadStart = weldLoad / distWeldLine;
							afl.AddLineLoad(pS, pE, normaLoadStart, normaLoadStart, weldLoadCaseId);
							af = afl.GetAnalysedLoad(weldLoadCaseId);
						}
					}
					// One node that produces loads is enough. The load case is cleared after each
					// node, and the analysis memory is released before returning.
					if (af != null && af.Count > 0)
					{
						isResult = true;
					}

					afl.ResetAll(weldLoadCaseId);
				}
			}

			afl.ReleaseMem();
			return isResult;
		}
	}
}
