/*
 * Converts point and line loads from the structural model into nodal forces and moments of a
 * SolverLoadCase. Point loads on mapped nodes are written directly as ForceInNode and MomentInNode
 * entries. Loads that fall inside a 2D region are handed to an AnalysisFreeLoad, which spreads
 * them over the FEM element nodes. Every AnalysisFreeLoad goes through the same order: construct
 * it, check GetErrNum, add loads per component index, read back GetAnalysedLoad, then call
 * ReleaseMem. In the obsolete line-load method, a line that touches no region is instead applied
 * to 1D members as interpolated impulses plus eccentricity moments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelmeVan;
using AnalysisModel;
using GALVENO;
using GALVENO.DataModel;
using Structure = GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
	{

		/// <summary>
		/// <para>Adds force and/or moment into the load case model.</para> 
		/// </summary>
		/// <param name="loadsInPoint">The point loads in point.</param>
		/// <param name="analysisLoadCase">The analysis load case.</param>
		/// <param name="elems2D">The elements 2 d.</param>
		/// <param name="mapFemElemGeometry">The mapped elements 2 dr.</param>
		/// <param name="femNodes">Fem nodes of the element.</param>
		public void AddNodeLoad(IList<ILoadInPoint> loadsInPoint, SolverLoadCase analysisLoadCase, IEnumerable<GALVENO.StructModel.Structure.IElement2D> elems2D, IDictionary<int, IList<IFemElement2D> > mapFemElemGeometry, IDictionary<int, IList<IPoint3D>> femNodes)
		{
			// Every point load is applied to every 2D element, so the same load is distributed
			// once per element. An empty loadsInPoint leaves the load case unchanged.
			foreach (var item in elems2D)
			{
				if (loadsInPoint.Count > 0)
				{
					// The element Id keys both dictionaries. Only mapFemElemGeometry is checked,
					// so femNodes must also hold this key, or indexing it throws
					// KeyNotFoundException.
					int idFemElem = item.Id;
					if (mapFemElemGeometry.ContainsKey(idFemElem))
					{
						IList<IPoint3D> femElemNodes = femNodes[idFemElem];
						IList<IFemElement2D> femElems = mapFemElemGeometry[idFemElem];
						// The FEM nodes are moved into the region's local system so that they
						// match the local load points computed below.
						AnalysisFreeLoad analysisFreeLoad = new AnalysisFreeLoad(CreateTransformedNodesForRegion(femElemNodes, item.GeometricRegion), femElems, 5);
						// A nonzero error number skips all load input for this element, but
						// ReleaseMem below still runs.
						if (analysisFreeLoad.GetErrNum() == 0)
						{
							foreach (ILoadInPoint loadInPoint in loadsInPoint)
							{
								// Each load point is expressed in this element's region
								// coordinates before it is added.
								IPoint3D localPoint = item.GeometricRegion.MatrixRegion().TransformToLCS(loadInPoint.Geometry);
								// Components equal to zero are skipped. The index passed to
								// AddPointLoad is 0, 1, 2 for Fx, Fy, Fz and 3, 4, 5 for Mx, My,
								// Mz.
								if (!loadInPoint.Fx.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Fx, 0);
								}
								if (!loadInPoint.Fy.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Fy, 1);
								}
								if (!loadInPoint.Fz.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Fz, 2);
								}
								if (!loadInPoint.Mx.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Mx, 3);
								}
								if (!loadInPoint.My.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.My, 4);
								}
								if (!loadInPoint.Mz.IsEqual(0))
								{
                                    analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Mz, 5);
                                }
							}
							// Results are read back with the same component indices. Indices 0 to
							// 2 go to the force list and 3 to 5 to the moment list.
							IList<ForceInNode> fxs = analysisFreeLoad.GetAnalysedLoad(0);
							IList<ForceInNode> fys = analysisFreeLoad.GetAnalysedLoad(1);
							IList<ForceInNode> fzs = analysisFreeLoad.GetAnalysedLoad(2);
                            IList<ForceInNode> mxs = analysisFreeLoad.GetAnalysedLoad(3);
                            IList<ForceInNode> mys = analysisFreeLoad.GetAnalysedLoad(4);
                            IList<ForceInNode> mzs = analysisFreeLoad.GetAnalysedLoad(5);
                            AddIntoLoadCase(analysisLoadCase, fxs);
							AddIntoLoadCase(analysisLoadCase, fys);
							AddIntoLoadCase(analysisLoadCase, fzs);
							AddMomentsIntoLoadCase(analysisLoadCase, mxs);
							AddMomentsIntoLoadCase(analysisLoadCase, mys);
							AddMomentsIntoLoadCase(analysisLoadCase, mzs);
						}
						// Called after the error check on both paths, so each successfully
						// constructed instance is released.
						analysisFreeLoad.ReleaseMem();
					}
				}
			}
		
		}

        /// <summary>
        /// Point loads on nodes known to the model become direct node entries. The other point
        /// loads are grouped by the regions that contain them and then distributed through
        /// AnalysisFreeLoad.
        /// </summary>
        protected void AddNodeLoad(IList<ILoadInPoint> loadsInPoint, SolverLoadCase analysisLoadCase, IDictionary<int, IPoint3D> structNodes, IEnumerable<GALVENO.StructModel.Structure.IElement2D> elems2D, IDictionary<int, IList<IFemElement2D>> mapFemElemGeometry, AnalysisModelK2 analysisModel)
        {
			// All analysis model nodes are later transformed into each region's system, whichever
			// region is processed.
			var anMNodes = analysisModel.Nodes;
			// point loads on unmapped nodes grouped by region
			IDictionary<IRegion3D, IList<ILoadInPoint>> pointLoadsOnRegion = new Dictionary<IRegion3D, IList<ILoadInPoint>>();
            foreach (ILoadInPoint loadInPoint in loadsInPoint)
            {
                // The test compares exact types, so only geometry whose runtime type is
                // PointOnLine is skipped, not derived types.
                if (loadInPoint.Geometry.GetType().Equals(typeof(PointOnLine)))
                {
                    continue;
                }
                // The geometry must implement IModelItem; otherwise the as-cast yields null and
                // reading Id throws.
                int idStrucModelNode = (loadInPoint.Geometry as IModelItem).Id;
                

                // Without 2D elements, a node found in either dictionary counts as mapped. With
                // any 2D element it must be in both. For example, a node in structNodes but
                // missing from MapedNodes is direct without regions but goes to region
                // distribution once regions exist.
                var condition = structNodes.ContainsKey(idStrucModelNode) || analysisModel.MapedNodes.ContainsKey(idStrucModelNode);
                if (elems2D != null && elems2D.Any())
                {
                    condition = structNodes.ContainsKey(idStrucModelNode) && analysisModel.MapedNodes.ContainsKey(idStrucModelNode);
                }

                if (condition)
                {
                    // The force entry carries all three components even when some are zero, and it
                    // takes the load case ID.
                    if (loadInPoint != null && loadInPoint.IsForceLoad())
                    {
                        ForceInNode forceOnNode = new ForceInNode();
                        forceOnNode.ForceX = loadInPoint.Fx;
                        forceOnNode.ForceY = loadInPoint.Fy;
                        forceOnNode.ForceZ = loadInPoint.Fz;
                        forceOnNode.ID = analysisLoadCase.ID;
                        forceOnNode.IdNode = idStrucModelNode;
						analysisLoadCase.ForcesInNode.Add(forceOnNode);
                    }
                    // Checked independently of the force test, so one load can yield both a force
                    // entry and a moment entry.
                    if (loadInPoint.IsMomentLoad())
                    {
                        MomentInNode momentOnNode = new MomentInNode
                        {
                            MomentX = loadInPoint.Mx,
                            MomentY = loadInPoint.My,
                            MomentZ = loadInPoint.Mz,
                            ID = analysisLoadCase.ID,
                            IdNode = idStrucModelNode
                        };
                        analysisLoadCase.MomentsInNode.Add(momentOnNode);
                    }
                }
				else
				{
					// load on unmapped node
                    var tmp = GetRegionOnPoint(loadInPoint.Geometry, elems2D);
					// The load is registered under every region that contains the point. A point
					// on an edge shared by two regions is therefore distributed in both.
					foreach (var item in tmp)
					{
						// Appends to the region's existing list or starts a new one, so each
						// region key holds all of its loads.
						if (pointLoadsOnRegion.ContainsKey(item))
							pointLoadsOnRegion[item].Add(loadInPoint);
						else
						{
							var lirs = new List<ILoadInPoint>();
							lirs.Add(loadInPoint);
							pointLoadsOnRegion.Add(item, lirs);
						}
						
					}
				}
            }
            // process unmapped nodes
			foreach (var item in pointLoadsOnRegion)
			{
				IList<ILoadInPoint> clis = item.Value;
				if (clis.Count > 0)
				{
					// The region must implement IModelItem. Its Id selects the FEM elements, and
					// regions without an entry are skipped without any load being applied.
					int idFemElem = (item.Key as IModelItem).Id;
					if (mapFemElemGeometry.ContainsKey(idFemElem))
					{
						IList<IFemElement2D> femElems = mapFemElemGeometry[idFemElem];
						// One AnalysisFreeLoad per region collects all of that region's loads
						// before the results are read.
						AnalysisFreeLoad analysisFreeLoad = new AnalysisFreeLoad(CreateTransformedNodesForRegion(anMNodes, item.Key), femElems, 5);
						if (analysisFreeLoad.GetErrNum() == 0)
						{
							foreach (ILoadInPoint loadInPoint in clis)
							{
								// Each load point goes into the region's local system, matching
								// the transformed nodes.
								IPoint3D localPoint = item.Key.MatrixRegion().TransformToLCS(loadInPoint.Geometry);
								if (!loadInPoint.Fx.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Fx, 0);
								}
								if (!loadInPoint.Fy.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Fy, 1);
								}
								if (!loadInPoint.Fz.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Fz, 2);
								}
								if (!loadInPoint.Mx.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Mx, 3);
								}
								if (!loadInPoint.My.IsEqual(0))
								{
									analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.My, 4);
								}
								if (!loadInPoint.Mz.IsEqual(0))
								{
                                    analysisFreeLoad.AddPointLoad(localPoint, loadInPoint.Mz, 5);
								}
							}
							{
                                // The forces and moments distributed by the solver component are
                                // split by index, as in the element-based overload.
                                IList<ForceInNode> fxs = analysisFreeLoad.GetAnalysedLoad(0);
                                IList<ForceInNode> fys = analysisFreeLoad.GetAnalysedLoad(1);
                                IList<ForceInNode> fzs = analysisFreeLoad.GetAnalysedLoad(2);
                                IList<ForceInNode> mxs = analysisFreeLoad.GetAnalysedLoad(3);
                                IList<ForceInNode> mys = analysisFreeLoad.GetAnalysedLoad(4);
                                IList<ForceInNode> mzs = analysisFreeLoad.GetAnalysedLoad(5);
                                AddIntoLoadCase(analysisLoadCase, fxs);
                                AddIntoLoadCase(analysisLoadCase, fys);
                                AddIntoLoadCase(analysisLoadCase, fzs);
                                AddMomentsIntoLoadCase(analysisLoadCase, mxs);
                                AddMomentsIntoLoadCase(analysisLoadCase, mys);
                                AddMomentsIntoLoadCase(analysisLoadCase, mzs);
							}
						}
						// Runs whether or not the error check passed.
						analysisFreeLoad.ReleaseMem();
					}
				}
			}
        }
		
        /// <summary>
        /// Returns the geometric region of every element that contains the point, in elems2D order.
        /// Containment uses a tolerance of 0.0001 and requires the result PointOnRegion. An empty
        /// list means the point lies in no region.
        /// </summary>
        protected IList<IRegion3D> GetRegionOnPoint( IPoint3D point3D, IEnumerable<IElement2D> elems2D)
        {
            IList<IRegion3D> onRegions = new List<IRegion3D>();
            foreach (var region in elems2D)
            {
                if (GeomOperation.IsPointOn(region.GeometricRegion, point3D, 0.0001).Equals(IntersectionResults.PointOnRegion))
                {
                    onRegions.Add(region.GeometricRegion);
                }
            }
            return onRegions;
        }

        /// <summary>
        /// <para>Gets the mapped elements 2D.</para> 
        /// </summary>
        /// <returns>
        /// A IDictionary&lt;int,IList&lt;IFemElement2D&gt;&gt;.
        /// </returns>
        /// <param name="analysisModel">The analysis model.</param>
        protected IDictionary<int, IList<IFemElement2D>> GetMappedElements2D(IAnalysisModel analysisModel)
        {
            // Each FEM element is filed under each of its corner node ids. For example, a quad on
            // nodes 1, 2, 3, 4 and a triangle on nodes 3, 4, 5 leave node 3 mapped to both.
            IDictionary<int, IList<IFemElement2D>> mapOfElems = new Dictionary<int, IList<IFemElement2D>>();
            foreach (var item in analysisModel.FemElements2D)
            {
                Add2DElem(item, item.IdNode0, mapOfElems);
                Add2DElem(item, item.IdNode1, mapOfElems);
                Add2DElem(item, item.IdNode2, mapOfElems);
                // The fourth node counts only for quads; triangles contribute three entries.
                if (item.IsQuad4)
                    Add2DElem(item, item.IdNode3, mapOfElems);
            }
            return mapOfElems;
        }
        /// <summary>
		/// <para>Adds  member 2 d.</para>
		/// </summary>
		/// <param name="elem">The element.</param>
		/// <param name="idenode">The idenode.</param>
		/// <param name="mappedElems">The mapped elements.</param>
        protected void Add2DElem(AnalysisModel.IFemElement2D elem, int idenode, IDictionary<int, IList<IFemElement2D>> mappedElems)
		{
			// Appends to an existing list or creates a one-item list. An element listing the same
			// node twice appears twice under it.
			if (mappedElems.ContainsKey(idenode))
			{
				mappedElems[idenode].Add(elem);
			}
			else
			{
				IList<IFemElement2D> elems = new List<IFemElement2D> {elem};
				mappedElems.Add(idenode, elems);
			}
		}

        [Obsolete]
		protected void AddLineLoadOld(IList<ILoadOnLine> loadsOnLine, SolverLoadCase analysisLoadCase, IEnumerable<GALVENO.StructModel.Structure.IElement2D> elems2D, IEnumerable<GALVENO.StructModel.Structure.IMember1D> members1D, IDictionary<int, IList<IFemElement2D>> mapFemElemGeometry, IAnalysisModel analysisModel)
		{
			// Caches FEM positions per polyline, so several loads on the same polyline compute
			// them once.
			IDictionary<IPolyLine3D, IDictionary<int, double>> analysedPolylines = new Dictionary<IPolyLine3D,IDictionary<int, double>>();
			foreach (ILoadOnLine loadOnLine in loadsOnLine)
			{
				// Takes only the loaded part between the relative begin and end positions and
				// splits it into linear segments for sampling.
				var newPolyline = loadOnLine.GeometryPolyLine.GetPartPolyline(loadOnLine.RelativeBeginPosition, loadOnLine.RelativeEndPosition).GetLinearSegments(0.5); // the higher sampling is the higher computation time
				IList<IRegion3D> regionsOnPolyline = GetRegionsOnLine(newPolyline, elems2D);
				// Lines touching any region take the 2D route; otherwise the load goes to 1D
				// members.
				if (regionsOnPolyline.Count > 0)
				{
					// Any exception in the 2D route abandons this load and continues with the next
					// one.
					try {
						// FEM elements come from all found regions, but the nodes and the matrix
						// below come from the first region only.
						IList<IFemElement2D> femElems = GetElemsRegion(regionsOnPolyline, mapFemElemGeometry);
						AnalysisFreeLoad analysisFreeLoad = new AnalysisFreeLoad(
							CreateTransformedNodesForRegion(analysisModel.Nodes, regionsOnPolyline[0]),
							femElems,
							2);
						
						if (analysisFreeLoad.GetErrNum() == 0)
						{
							Matrix44 matrix = regionsOnPolyline[0].MatrixRegion();
							foreach (ISegment3D segment in newPolyline.Segments)
							{
								// For each segment, the load is transformed for that segment's
								// direction. CalcInterpolatedImpuls then yields the start and end
								// intensity of one component and reports whether it applies.
								ILoadOnLine newLoadOnLine = TransformLineImpulseToglobal(segment.StartPoint, segment.EndPoint, loadOnLine);
								
								double intImpulse = 0;
							    double intImpulseEnd = 0;
								var localStart = matrix.TransformToLCS(segment.StartPoint);
								var localEnd = matrix.TransformToLCS(segment.EndPoint);
							    if (CalcInterpolatedImpuls(0, newLoadOnLine, loadOnLine.GeometryPolyLine, segment, out intImpulse, out intImpulseEnd))
								{
									// Only indices 0 to 2 are used for line loads, in both the
									// force case and the moment case.
									analysisFreeLoad.AddLineLoad( localStart, localEnd, intImpulse, intImpulseEnd, 0);
								}
								if (CalcInterpolatedImpuls(1, newLoadOnLine, loadOnLine.GeometryPolyLine, segment, out intImpulse, out intImpulseEnd))
								{
									analysisFreeLoad.AddLineLoad(localStart, localEnd, intImpulse, intImpulseEnd, 1);
								}
								if (CalcInterpolatedImpuls(2, newLoadOnLine, loadOnLine.GeometryPolyLine, segment, out intImpulse, out intImpulseEnd))
								{
									analysisFreeLoad.AddLineLoad(localStart, localEnd, intImpulse, intImpulseEnd, 2);
								}
							}
							IList<ForceInNode> fxs = analysisFreeLoad.GetAnalysedLoad(0);
							IList<ForceInNode> fys = analysisFreeLoad.GetAnalysedLoad(1);
							IList<ForceInNode> fzs = analysisFreeLoad.GetAnalysedLoad(2);
							// The load type decides whether the three results become node forces
							// or node moments. The same indices 0 to 2 serve both.
							if (loadOnLine.Type == GALVENO.StructModel.Loading.LoadType.Force)
							{
								AddIntoLoadCase(analysisLoadCase, fxs);
								AddIntoLoadCase(analysisLoadCase, fys);
								AddIntoLoadCase(analysisLoadCase, fzs);
							}
							if (loadOnLine.Type == GALVENO.StructModel.Loading.LoadType.Moment)
							{
								AddMomentsIntoLoadCase(analysisLoadCase, fxs);
								AddMomentsIntoLoadCase(analysisLoadCase, fys);
                                AddMomentsIntoLoadCase(analysisLoadCase, fzs);
                            }
						}
						analysisFreeLoad.ReleaseMem();
					}
					catch (Exception)
					{
						continue;
					}
				}
				else
				{
					// load on 1Dmembers
					IPolyLine3D ln = loadOnLine.GeometryPolyLine;
					// When no member lies on the line, the load is dropped.
					IMember1D member1dOnLine = GetElementsOnSegment(ln, members1D);
					if (member1dOnLine!=null)
					{
						IDictionary<int, double> femPositions = null;
						if (!analysedPolylines.TryGetValue(ln, out femPositions))
						{
							femPositions = this.GetFemPointsPositions(analysisModel,ln,member1dOnLine);
							analysedPolylines.Add(ln, femPositions);
						}
						// Passed to GetImpulsElems and later read for each returned element, so it
						// must hold a matrix for every element returned.
						IDictionary<IFemElement1D, Matrix44> transLodOnLine = new Dictionary<IFemElement1D, Matrix44>();
						foreach (var item in GetImpulsElems(loadOnLine, loadOnLine.GeometryPolyLine, members1D, transLodOnLine, femPositions, analysisModel))
						{
							// Start from the raw begin and end impulses. The calls below overwrite
							// each component with the value interpolated over this element's span.
							var newloadImpulse = new LoadImpulse(loadOnLine.Bimp.X, loadOnLine.Bimp.Y, loadOnLine.Bimp.Z);
							var newloadImpulseEnd = new LoadImpulse(loadOnLine.Eimp.X, loadOnLine.Eimp.Y, loadOnLine.Eimp.Z);

							// The FEM element's end points, taken from its node ids, give the span
							// over which the load is interpolated.
							IPoint3D startPoint = analysisModel.MapedNodes[item.IdBeginNode];
							IPoint3D endPoint = analysisModel.MapedNodes[item.IdEndNode];
							ISegment3D fln = new LineSegment3D(startPoint, endPoint);
							CalcInterpolatedImpuls(0, loadOnLine, loadOnLine.GeometryPolyLine, fln, out newloadImpulse.X, out newloadImpulseEnd.X);
							CalcInterpolatedImpuls(1, loadOnLine, loadOnLine.GeometryPolyLine, fln, out newloadImpulse.Y, out newloadImpulseEnd.Y);
							CalcInterpolatedImpuls(2, loadOnLine, loadOnLine.GeometryPolyLine, fln, out newloadImpulse.Z, out newloadImpulseEnd.Z);
							double iexMom, iexMomEnd;
							// The eccentricities ExY and ExZ are interpolated over the same span
							// as the impulses.
							CalcInterpolatedVal(loadOnLine.ExY, loadOnLine.ExYEnd, loadOnLine.RelativeBeginPosition, loadOnLine.RelativeEndPosition, loadOnLine.GeometryPolyLine, fln, out iexMom, out iexMomEnd);
							double ieyMom2, ieyMom2End;
							CalcInterpolatedVal(loadOnLine.ExZ, loadOnLine.ExZEnd, loadOnLine.RelativeBeginPosition, loadOnLine.RelativeEndPosition, loadOnLine.GeometryPolyLine, fln, out ieyMom2, out ieyMom2End);
							
							// Global loads are converted with the element's matrix.
							// Element-direction loads with XY projection are projected with the
							// same matrix instead.
							if (loadOnLine.Direction == LoadDirection.Global)
							{
                                Matrix44 temp = transLodOnLine[item];
                                newloadImpulse = GetGlobalValues(temp, newloadImpulse);
                                newloadImpulseEnd = GetGlobalValues(temp, newloadImpulseEnd);
                            }
                            if (loadOnLine.Direction == LoadDirection.Element && loadOnLine.LoadProjection == LoadProjection.XY)
                            {
                                Matrix44 temp = transLodOnLine[item];
                                // projected to XY
                                newloadImpulse = GetProjectedValues(temp, newloadImpulse);
                                newloadImpulseEnd = GetProjectedValues(temp, newloadImpulseEnd);
                            }
							// Moment loads use indices 3 to 5 and force loads use 0 to 2. A
							// component is added when either of its ends is nonzero.
							if (loadOnLine.Type == LoadType.Moment)
							{
								if (!newloadImpulse.X.IsEqual(0) ||
								    !newloadImpulseEnd.X.IsEqual(0))
									AddLoadLineImpuls(item.ID, newloadImpulse.X, newloadImpulseEnd.X, 3, analysisLoadCase);
								if (!newloadImpulse.Y.IsEqual(0) ||
								    !newloadImpulseEnd.Y.IsEqual(0))
									AddLoadLineImpuls(item.ID, newloadImpulse.Y, newloadImpulseEnd.Y, 4, analysisLoadCase);
								if (!newloadImpulse.Z.IsEqual(0) ||
								    !newloadImpulseEnd.Z.IsEqual(0))
									AddLoadLineImpuls(item.ID, newloadImpulse.Z, newloadImpulseEnd.Z, 5, analysisLoadCase);
							} else
							{
								if (!newloadImpulse.X.IsEqual(0) ||
								    !newloadImpulseEnd.X.IsEqual(0))
									AddLoadLineImpuls(item.ID, newloadImpulse.X, newloadImpulseEnd.X, 0, analysisLoadCase);
								if (!newloadImpulse.Y.IsEqual(0) ||
								    !newloadImpulseEnd.Y.IsEqual(0))
									AddLoadLineImpuls(item.ID, newloadImpulse.Y, newloadImpulseEnd.Y, 1, analysisLoadCase);
								if (!newloadImpulse.Z.IsEqual(0) ||
								    !newloadImpulseEnd.Z.IsEqual(0))
									AddLoadLineImpuls(item.ID, newloadImpulse.Z, newloadImpulseEnd.Z, 2, analysisLoadCase);
							}
							// A force load produces extra moments when any interpolated load
							// eccentricity or any element end eccentricity is nonzero.
							if (loadOnLine.Type == LoadType.Force)
							{
								if (!iexMom.IsEqual(0) ||
								    !ieyMom2.IsEqual(0) ||
								    !iexMomEnd.IsEqual(0) ||
								    !ieyMom2End.IsEqual(0) ||
									!item.EccentricityBeginX.IsEqual(0) ||
									!item.EccentricityBeginY.IsEqual(0) ||
									!item.EccentricityBeginZ.IsEqual(0) ||
									!item.EccentricityEndX.IsEqual(0) ||
								    !item.EccentricityEndY.IsEqual(0) ||
								    !item.EccentricityEndZ.IsEqual(0)
								   )
								{
									GetGCSMomentFromEcc(LoadDirection.Element, transLodOnLine[item], item, analysisLoadCase, newloadImpulse, newloadImpulseEnd, iexMom, iexMomEnd, ieyMom2, ieyMom2End);
								}
							}
							
						}
					}
				}
			}
		}

        /// <summary>
        /// <para>Adds the line loads on the 2D elements of a region into the load case.</para> 
        /// </summary>
        /// <param name="loadsOnLine">The loads on line.</param>
        /// <param name="analysisLoadCase">The analysis load case.</param>
        /// <param name="femElems">The fem elements of the region.</param>
        /// <param name="nodes">The nodes of the analysis model.</param> 
        /// <param name="lcsRegion">The local coordinate system of the region.</param>
		public void AddLineLoad(IList<ILoadOnLine> loadsOnLine, SolverLoadCase analysisLoadCase, IList<IFemElement2D> femElems, IList<IPoint3D> nodes, IMatrix44 lcsRegion)
        {
            foreach (ILoadOnLine loadOnLine in loadsOnLine)
            {
                // The loaded part of the polyline is split into linear segments, as in the
                // obsolete method.
                var newPolyline = loadOnLine.GeometryPolyLine.GetPartPolyline(loadOnLine.RelativeBeginPosition, loadOnLine.RelativeEndPosition).GetLinearSegments(0.5); // the higher sampling is the higher computation time

                // With an empty femElems list nothing is applied for any load.
                if (femElems.Any())
                {
                    try
                    {
                        // A new AnalysisFreeLoad is built per line load, so each load's results
                        // are read and added separately.
                        AnalysisFreeLoad analysisFreeLoad = new AnalysisFreeLoad(CreateTransformedNodesForRegion(nodes, lcsRegion), femElems, 2);

                        if (analysisFreeLoad.GetErrNum() == 0)
                        {
                            foreach (ISegment3D segment in newPolyline.Segments)
                            {
                                ILoadOnLine newLoadOnLine = TransformLineImpulseToglobal(segment.StartPoint, segment.EndPoint, loadOnLine);

                                double intImpulse = 0;
                                double intImpulseEnd = 0;
                                var localStart = lcsRegion.TransformToLCS(segment.StartPoint);
                                var localEnd = lcsRegion.TransformToLCS(segment.EndPoint);
                                if (CalcInterpolatedImpuls(0, newLoadOnLine, loadOnLine.GeometryPolyLine, segment, out intImpulse, out intImpulseEnd))
                                {
                                    analysisFreeLoad.AddLineLoad(localStart, localEnd, intImpulse, intImpulseEnd, 0);
                                }
                                if (CalcInterpolatedImpuls(1, newLoadOnLine, loadOnLine.GeometryPolyLine, segment, out intImpulse, out intImpulseEnd))
                                {
                                    analysisFreeLoad.AddLineLoad(localStart, localEnd, intImpulse, intImpulseEnd, 1);
                                }
                                if (CalcInterpolatedImpuls(2, newLoadOnLine, loadOnLine.GeometryPolyLine, segment, out intImpulse, out intImpulseEnd))
                                {
                                    analysisFreeLoad.AddLineLoad(localStart, localEnd, intImpulse, intImpulseEnd, 2);
                                }
                            }

							// Force-type loads become node forces and moment-type loads become
							// node moments, using the same three lists.
							IList<ForceInNode> fxs = analysisFreeLoad.GetAnalysedLoad(0);
							IList<ForceInNode> fys = analysisFreeLoad.GetAnalysedLoad(1);
							IList<ForceInNode> fzs = analysisFreeLoad.GetAnalysedLoad(2);
							if (loadOnLine.Type == GALVENO.StructModel.Loading.LoadType.Force)
							{
								AddIntoLoadCase(analysisLoadCase, fxs);
								AddIntoLoadCase(analysisLoadCase, fys);
								AddIntoLoadCase(analysisLoadCase, fzs);
							}
							if (loadOnLine.Type == GALVENO.StructModel.Loading.LoadType.Moment)
							{
                                AddMomentsIntoLoadCase(analysisLoadCase, fxs);
                                AddMomentsIntoLoadCase(analysisLoadCase, fys);
                                AddMomentsIntoLoadCase(analysisLoadCase, fzs);
                            }
						}
						// Released after the error check; an exception in this block skips to the
						// next load.
						analysisFreeLoad.ReleaseMem();
					}
					catch (Exception )
					{
						continue;
					}
				}
			}
        }
	}
}
