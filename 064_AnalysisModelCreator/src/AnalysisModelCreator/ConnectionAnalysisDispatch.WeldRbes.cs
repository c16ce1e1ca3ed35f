/*
 * Ties weld nodes to the shell mesh of a plate by creating RBE3 elements whose weights come from
 * spreading a unit load over the plate's finite elements. AddRbe3Links drives the work: for each
 * weld node it asks SpreadWeldToPoints and GetLineWeights for nodal weights, falls back to a
 * tributary segment from GetWeldHalfLine, and then creates the RBE3. Nodes that get no weights on
 * an uncoiled plate are linked afterwards by LinkArcs. The drivedPoints set, the dependency maps
 * and lastElemen1DId are shared across calls, so later welds see which nodes earlier welds already
 * drive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections;
using GALVENO;
using GALVENO.Geometry3D;
using AnalysisModel;
using SyneLin.Connections.Model;
using GALVENO.DataModel;
using GALVENO.Common;
using CI.StructuralElements;
using GALVENO.BasicTypes;
using GALVENO.StructModel.Geometry;
using SyneLin.MprlModel.DataContract;
using WelmeVan;
using Sentry;
using PrideZa.Diagnostics;
using AnalysisModelCreatorConnection;

namespace AnalysisModelCreator
{
	/// <summary>
	/// 	Class is used to create analysis model from connection model. 
	///		Class for analysis model designed for connection calculation
	/// </summary>
	public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("analysismodel.connection.creator");
		private static object mesherLock = new object();
		private static object freeLoadLock = new object();
		private static TimeSpan lockTimeSpan = TimeSpan.FromSeconds(20);

		/// <summary>
		/// Passed on to SpreadWeldToPoints to say which plate edge a rod weld lies on, or that it
		/// sits in a plate hole.
		/// </summary>
		private enum RodWeldEdge
		{
			upperRodPlateEdge,
			lowerRodPlateEdge,
			notRodWeldInPlateHole
		}

		/// <summary>
		/// The load calculator is given a total load of 1 for each weld node, so the weights it
		/// returns are shares of one unit of force. Nothing is created if the plate has no mapped
		/// elements.
		/// </summary>
		void AddRbe3Links(IList<Node> nds, IPlate plateArea, Matrix44 lcsEdge, double plateEdgeThicknessOri,
			bool oneSide, IAnalysisModel analysisModel, RodWeldEdge rodWeldEdge, IPlate buttWeldPlateEdge)
		{
			var hollowSection = PartHollowSection(plateArea, this.connectionModel);

			var forceResult = 1.0;
			var lcsRegion = plateArea.Geometry.MatrixRegion();
			IList<IFemElement2D> elementsFem;
			if (analysisModel.MapStructuralElem2D.TryGetValue(plateArea.UniqueId, out elementsFem)
				&& elementsFem.Any())
			{
				IList<IPlate> plateUncoiled = new List<IPlate>();
				bool isUncoiledPlate = PlateAreaUncoiledPart(plateArea, plateUncoiled);
				IList<LinkArcSegnent> uncoiledPlateLinkList = new List<LinkArcSegnent>();

				//transform all analysisModel nodes from edge/plate onto plane of the stiffener or plate.
				//This increase possibility with equal distribution
				IList<IPoint3D> frameNodes = GetRegionNodes(analysisModel, elementsFem);
				AnalysisFreeLoad freeLoadCalculator = new AnalysisFreeLoad(CreateTransformedNodesForRegion(frameNodes,
					plateArea.Geometry), elementsFem, 2);

				// For a hollow-section plate, error number 1 from the calculator stops the whole
				// model with a message asking to rotate the tube. Other non-zero errors just skip
				// the weld nodes.
				if (hollowSection && freeLoadCalculator.GetErrNum() == 1)
				{
					throw new IdeaException(
						$"{SyneLin.Connections.Properties.Resources.FilletWeldNotCreated} {plateArea.Assembly.Name} – {SyneLin.Connections.Properties.Resources.RotateTube}");
				}

				if (freeLoadCalculator.GetErrNum() == 0)
				{
					for (int i = 0; i < nds.Count; i++)
					{
						IPoint3D segPoint = nds[i];
						// A node already used as the grid node of an RBE3 created here is skipped,
						// so each weld node is driven by at most one of these RBE3s.
						if (drivedPoints.Contains((segPoint as IModelItem).Id))
							continue;

						// Only for non-butt welds: the first list fills up to nds.Count entries,
						// and any later nodes go into the second list, so two successive welds
						// with the same node count fill one list each.
						if (this.pairedRbe3RefPoints1.Count < nds.Count && buttWeldPlateEdge == null)
						{
							this.pairedRbe3RefPoints1.Add(segPoint as Node);
						}
						else if (this.pairedRbe3RefPoints2.Count < nds.Count && buttWeldPlateEdge == null)
						{
							this.pairedRbe3RefPoints2.Add(segPoint as Node);
						}

						//transform centre weld point from GCS onto plane of plate or stiffener...
						lcsRegion.TransformToLCS(segPoint);
						
						IList<ForceInNode> stiffWeights = null;
						bool isOnEdge = false;
						if (lcsEdge != null)
						{
							if (plateArea.Geometry.IsPointOn(segPoint, 0.0001) == IntersectionResults.On)
							{
								isOnEdge = true;
							}

							var plateEdgeThickness = plateEdgeThicknessOri;
							double thickness = ((IWeldable) plateArea).Thickness;
							// A hollow-section plate uses half its thickness and half the edge
							// thickness when the weld is spread across the plate.
							if (hollowSection)
							{
								plateEdgeThickness *= 0.5;
								thickness *= 0.5;
							}

							IList<IPoint3D> weldedPoints = SpreadWeldToPoints(lcsRegion, lcsEdge,
								segPoint, plateEdgeThickness, thickness, plateEdgeThickness * 0.5, rodWeldEdge);
							weldedPoints = GetPointsInside(lcsRegion, lcsEdge, plateArea.Geometry,
								plateEdgeThickness, weldedPoints);

							stiffWeights = GetLineWeights(forceResult, weldedPoints, freeLoadCalculator);

							// Butt welds to a plate edge need the tree, the dependencies and the
							// weights adjusted before the RBE3 is created.
							if (stiffWeights != null && stiffWeights.Count != 0 && buttWeldPlateEdge != null)
							{
								FixTree((segPoint as IModelItem).Id, stiffWeights);
								FixDependencies((segPoint as IModelItem).Id, stiffWeights);
								FixWeights(stiffWeights);
							}
						}

						// Fallback when the spread points gave no weights: load the node's
						// tributary piece of the weld line. For example, a piece 50 long gets an
						// intensity of 1/50 = 0.02, which again totals 1.
						if (stiffWeights == null || stiffWeights.Count == 0)
						{
							IPoint3D begLine = null;
							IPoint3D endLine = null;
							GetWeldHalfLine(nds, i,
								ref begLine, ref endLine);

							var l = GeomOperation.Distance(begLine, endLine);
							if (l > 1e-10)
							{
								begLine = lcsRegion.TransformToLCS(begLine);
								endLine = lcsRegion.TransformToLCS(endLine);
								var eForceResult = forceResult / l;
								freeLoadCalculator.AddLineLoad(begLine, endLine, eForceResult, eForceResult, 2);
								stiffWeights = freeLoadCalculator.GetAnalysedLoad(2, 0.001);

								if (buttWeldPlateEdge != null)
								{
									FixTree((segPoint as IModelItem).Id, stiffWeights);
									FixDependencies((segPoint as IModelItem).Id, stiffWeights);
									FixWeights(stiffWeights);
								}
							}
						}

						if (stiffWeights != null && stiffWeights.Count > 0)
						{
							// It is necessary to sum those values
							FixWeights(stiffWeights);
							double sumw = 0;
							foreach (var w in stiffWeights)
							{
								sumw += w.ForceZ;
							}

							// Weights summing to about zero can't form an RBE3, so the calculator
							// is cleared and the node is left unlinked.
							if (sumw.IsEqual(0, 0.0001))
							{
								freeLoadCalculator.ResetAll(2);
								continue;
							}


							// A single weight gets a full 123456 RBE3. A one-sided weld whose node
							// lies on the plate outline gets translations only (123), unless
							// Binded123 upgrades it. Every other case gets a full RBE3.
							if (stiffWeights.Count == 1)
							{
								if (CreateWeldRBE3(segPoint, stiffWeights,
									analysisModel))
								{
									this.drivedPoints.Add((segPoint as IModelItem).Id);
									SetDependencies((segPoint as IModelItem).Id, stiffWeights);
								}
							}
							else if (oneSide & isOnEdge)
							{
								if (CreateWeldRBE3_123(segPoint, stiffWeights,
									analysisModel))
								{
									this.drivedPoints.Add((segPoint as IModelItem).Id);
									SetDependencies((segPoint as IModelItem).Id, stiffWeights);
								}
							}
							else if (CreateWeldRBE3(segPoint, stiffWeights,
								analysisModel))
							{
								this.drivedPoints.Add((segPoint as IModelItem).Id);
								SetDependencies((segPoint as IModelItem).Id, stiffWeights);
							}
						}

						else if (isUncoiledPlate)
						{
							// A node with no weights on an uncoiled plate is kept and linked by
							// LinkArcs after the loop.
							LinkArcSegnent linkSegment = new LinkArcSegnent(segPoint, plateUncoiled, plateArea, LinkArcSegnent.LinkTypeEnum.Rbe3);
							uncoiledPlateLinkList.Add(linkSegment);
						}

						// Clearing the loads after each node stops the next node's weights from
						// including this node's load.
						freeLoadCalculator.ResetAll(2);
					}
				}

				//thr free load calculator and mesher release memory
				freeLoadCalculator.ReleaseMem();

				foreach (var arcSegnent in uncoiledPlateLinkList)
				{
					LinkArcs(arcSegnent, analysisModel);
				}
			}
		}

		/// <summary>
		/// Looks for the plate among the plates of beams that are not FabricatedWelded. The first
		/// match returns its beam's hollow-section flag, and no match or a null input gives false.
		/// </summary>
		private bool PartHollowSection(IPlate plateArea, IConnectionModel connectionModel)
		{
			if (connectionModel != null && plateArea != null)
			{
				foreach (var beamKeyValue in connectionModel.Beams)
				{
					if (beamKeyValue.Value.BeamType != BeamType.FabricatedWelded)
					{
						foreach (var kv in beamKeyValue.Value.Plates)
						{
							if (kv.Value.UniqueId == plateArea.UniqueId)
							{
								return beamKeyValue.Value.IsHollowSection();
							}
						}
					}
				}
			}
			return false;
		}

		private bool CreateWeldRBE2(IPoint3D segPoint, IList<ForceInNode> stiffWeights, IAnalysisModel analysisModel)
		{
			//also in connection with two plate-like with angle welds to one edge RBE2 is created
			//because there is no equation right for RBE3 in this connection
			//{elementClass='Rbe2', dependentNodeId=60347, independentNodeIds=(60214,60259), dependentComponentMask='123456'}
			if (stiffWeights.Count == 1)
			{
				AnalysisModelK2 modelK2 = analysisModel as AnalysisModelK2;
				if (modelK2 != null)
				{
					Rbe2 rbe = new Rbe2();
					modelK2.Rbes.Add(rbe);
					modelK2.RbesWeld.Add(rbe);
					rbe.ID = lastElemen1DId++;

					rbe.GridNode = stiffWeights[0].IdNode;
					rbe.GridNodes.Add((segPoint as IModelItem).Id);
					rbe.ComponentNumbers = "123456";

					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Starts with translational components only. If Binded123 finds a shear-contact RBE3 that
		/// already lists this grid node, rotations are added as well.
		/// </summary>
		private bool CreateWeldRBE3_123(IPoint3D segPoint, IList<ForceInNode> stiffWeights, IAnalysisModel analysisModel)
		{
			if (stiffWeights.Count > 0)
			{
				IRbe3 rbe = new Rbe3();
				analysisModel.Rbes3.Add(rbe);
				rbe.ID = lastElemen1DId++;
				rbe.GridNode = (segPoint as IModelItem).Id;
				rbe.ComponentNumbers = "123";

				if (Binded123(rbe, analysisModel))
				{
					rbe.ComponentNumbers = "123456";
				}

				foreach (var w in stiffWeights)
				{
					rbe.AddWeight(w.IdNode, w.ForceZ);
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// True when any RBE3 in the model has ShearContact set and includes the new RBE3's grid
		/// node among its grid nodes.
		/// </summary>
		private bool Binded123(IRbe3 createdRbe, IAnalysisModel analysisModel)
		{
			foreach (var rbe in analysisModel.Rbes3)
			{
				if (rbe.GridNodes.Contains(createdRbe.GridNode) && rbe.ShearContact)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Function creates RBE3 linking the weld point to the weighted nodes
		/// </summary>
		/// <param name="segPoint"></param>
		/// <param name="stiffWeights"></param>
		/// <param name="analysisModel"></param>
		/// <returns></returns>
		private bool CreateWeldRBE3(IPoint3D segPoint, IList<ForceInNode> stiffWeights,
			IAnalysisModel analysisModel)
		{
			if (stiffWeights.Count > 0)
			{
				IRbe3 rbe = new Rbe3();
				analysisModel.Rbes3.Add(rbe);
				rbe.ID = lastElemen1DId++;
				rbe.GridNode = (segPoint as IModelItem).Id;
				rbe.ComponentNumbers = "123456";
				foreach (var w in stiffWeights)
				{
					rbe.AddWeight(w.IdNode, w.ForceZ);
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// This is not used, was keeped only to find if rod connected should have something like removing of nodes
		/// that are driven by another RBE.
		/// </summary>
		/// <param name="stiffWeights"></param>
		/// <param name="analysisModel"></param>
		/// <param name="freeLoadCalculator"></param>
		/// <param name="unitImpuls"></param>
		/// <param name="buttWeldPlateEdge"></param>
		[Obsolete]
		private void RemoveDrivenStiffWeightNodes_Obsolete(ref IList<ForceInNode> stiffWeights,
			IAnalysisModel analysisModel, AnalysisFreeLoad freeLoadCalculator, double unitImpuls, IPlate buttWeldPlateEdge)
		{
			bool weightIsRemoved = false;
			IList<IPoint3D> pnts = new List<IPoint3D>();

			HashSet<int> buttWeldedEdgeNodes = new HashSet<int>();
			if (buttWeldPlateEdge != null && analysisModel.MapStructuralElem2D.TryGetValue(buttWeldPlateEdge.UniqueId, out var plateFemElems))
			{
				foreach (var elem in plateFemElems)
				{
					buttWeldedEdgeNodes.UnionWith(elem.Nodes);
				}
			}

			double removedStiffWeight = 0;
			for (int i = stiffWeights.Count - 1; i >= 0; i--)
			{
				bool fAddPoint = false;
				IList<int> innerPoints;
				if (this.drivedPoints.Contains(stiffWeights[i].IdNode)
					&& this.mpcDepencines.TryGetValue(stiffWeights[i].IdNode, out innerPoints))
				{
					foreach (int iPnt in innerPoints)
					{
						if (buttWeldedEdgeNodes.Contains(iPnt))
						{
							fAddPoint = true;
						}
					}
				}

				if (fAddPoint)
				{
					removedStiffWeight += stiffWeights[i].ForceZ;
					stiffWeights.Remove(stiffWeights[i]);
					weightIsRemoved = true;

				}
				else
				{
					if (analysisModel.MapedNodes.TryGetValue(stiffWeights[i].IdNode, out var node))
					{
						pnts.Add(node);
					}
				}
			}

			if (weightIsRemoved)
			{
				if (stiffWeights.Count == 1)
				{
					stiffWeights[0].ForceZ = 1;
				}
				else
				{
					stiffWeights.ForEach(w => w.ForceZ = w.ForceZ + w.ForceZ / (1 - removedStiffWeight) * removedStiffWeight);
					FixWeights(stiffWeights);
				}
			}
		}

		/// <summary>
		/// Turns the spread points into weights. A line load runs from the first point to the last
		/// with intensity unitImpuls/length, so it totals unitImpuls; a length of 200 gives 0.005.
		/// If that yields no weights, equal point loads of unitImpuls/count are applied instead,
		/// 0.25 each for 4 points, and read back with the finer 1e-05 tolerance. Returns null for
		/// fewer than two points or a zero-length line.
		/// </summary>
		private IList<ForceInNode> GetLineWeights(double unitImpuls, IList<IPoint3D> weldedPoints,
			AnalysisFreeLoad freeLoadCalculator)
		{
			IList<ForceInNode> stiffWeights = null;
			if (weldedPoints.Count > 1)
			{
				var begLine = weldedPoints[0];
				var endLine = weldedPoints[weldedPoints.Count - 1];

				var length = GeomOperation.Distance(begLine, endLine);
				if (length > 1e-10)
				{
					var forceResult = unitImpuls / length;

					freeLoadCalculator.AddLineLoad(begLine, endLine, forceResult, forceResult, 2);
					stiffWeights = freeLoadCalculator.GetAnalysedLoad(2, 0.001);

					if (stiffWeights.Count == 0)
					{
						freeLoadCalculator.ResetAll(2);

						// create nodel free force n loads
						forceResult = unitImpuls / weldedPoints.Count;
						foreach (IPoint3D node in weldedPoints)
						{
							freeLoadCalculator.AddPointLoad(node, forceResult, 2);
						}

						stiffWeights = freeLoadCalculator.GetAnalysedLoad(2, 1e-05);
					}
				}
			}

			return stiffWeights;
		}

		/// <summary>
		/// Gives the part of the weld line that belongs to node i, running between the midpoints of
		/// its neighbouring segments. For nodes at x = 0, 10 and 20, i = 1 gives 5 to 15, i = 0
		/// gives 0 to 5 and the last node gives 15 to 20.
		/// </summary>
		private void GetWeldHalfLine(IList<Node> nds, int i, ref IPoint3D begLine, ref IPoint3D endLine)
		{
			if (i == 0)
			{
				var n1 = nds[0];
				var n2 = nds[1];
				begLine = new Point3D(n1);
				endLine = new Point3D((n1.X + n2.X) * 0.5, (n1.Y + n2.Y) * 0.5, (n1.Z + n2.Z) * 0.5);
			}
			else if (i == nds.Count - 1)
			{
				var n1 = nds[nds.Count - 2];
				var n2 = nds[nds.Count - 1];
				begLine = new Point3D((n1.X + n2.X) * 0.5, (n1.Y + n2.Y) * 0.5, (n1.Z + n2.Z) * 0.5);
				endLine = new Point3D(n2);
			}
			else
			{
				var n1 = nds[i - 1];
				var n2 = nds[i];
				begLine = new Point3D((n1.X + n2.X) * 0.5, (n1.Y + n2.Y) * 0.5, (n1.Z + n2.Z) * 0.5);

				n1 = nds[i];
				n2 = nds[i + 1];
				endLine = new Point3D((n1.X + n2.X) * 0.5, (n1.Y + n2.Y) * 0.5, (n1.Z + n2.Z) * 0.5);
			}
		}

		/// <summary>
		/// The new node's Id is the Id of the last node in the list plus one, or 1 if the list is
		/// empty. For example, a last Id of 57 gives 58. The Id is written onto interPoint before
		/// the analysis node is created from it.
		/// </summary>
		public Node AddNodeGeneratedReturned(IPoint3D interPoint, IList<IPoint3D> analysisNodes)
		{
			int idNode = 1;
			int count = analysisNodes.Count;
			if (0 < count)
			{
				idNode = (analysisNodes[count - 1] as IModelItem).Id;
				idNode++;
			}

			(interPoint as IModelItem).Id = idNode;
			var newNode = CreateAnalysisNode(interPoint);
			analysisNodes.Add(newNode);
			return newNode;
		}

		/// <summary>
		/// Return point whithin thickness while <paramref name="isPJP"/> is true to tick plate without surface. If is false a points will be on plate surface
		/// </summary>
		/// <param name="points"></param>
		/// <param name="isPJP"></param>
		/// <param name="aa"></param>
		/// <param name="vv"></param>
		private void GetThicknessPoints(IList<IPoint3D> points
			, bool isPJP, out IPoint3D aa, out IPoint3D vv)
		{
			AnalysisModelCreatorOperations.GetThicknessPoints(points, isPJP, out aa, out vv);
		}

		/// <summary>
		/// Copies the region frame and moves its origin half a thickness along local Z, towards the
		/// side where the edge origin lies. With thickness 10 and the edge origin at local Z = 3,
		/// the origin moves to local (0, 0, 5), and an edge origin at Z of 0 or below moves it to
		/// (0, 0, -5).
		/// </summary>
		private Matrix44 GetLcsRegionSurface(Matrix44 lcsRegion, double thickness, IPoint3D edgeOriginGlobal)
		{
			var edgeOriginLcs = lcsRegion.TransformToLCS(edgeOriginGlobal);

			Matrix44 lcsRegionFront = new Matrix44(lcsRegion);

			if (edgeOriginLcs.Z > 0)
			{
				lcsRegionFront.Origin = lcsRegion.TransformToGCS(new Point3D(0, 0, thickness * 0.5));
			}
			else
			{
				lcsRegionFront.Origin = lcsRegion.TransformToGCS(new Point3D(0, 0, thickness * -0.5));
			}

			return lcsRegionFront;
		}
	}
}
