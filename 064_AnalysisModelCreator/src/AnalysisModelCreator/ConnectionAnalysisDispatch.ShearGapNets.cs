/*
 * Builds annular shell meshes around bolt holes in connected plates, and the gap elements that
 * later tie a bolt centre to them. AddBoreHolesShearGapNets walks each fastener grid and projects
 * every fastener position onto the local XY plane of each connected plate. It then calls
 * CreateShearGapNetFlexibleSize, which adds concentric node rings and quad elements to the
 * analysis model and hands the rings back through a list that StoreContactPoints files by fastener
 * id and plate in the shared internalContactPoints map. AddSimpleContactElements reads that map
 * back, so nets must exist before gaps are built. Slotted holes, marked by a connector SizeFactor
 * above 1, stretch local X through CreateSlott, and ReconnectSlottedProperty with SetBoltNodeLCS
 * gives the bolt node a rotated coordinate system and an RBE3 link.
 */
using AnalysisModel;
using AnalysisModelCreatorConnection;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using WelmeVan;
using SyneLin.Connections.Model;
using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Single;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator
{
	public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
	{
		protected void AddBoreHolesShearGapNets(IAnalysisModel analysisModel, IConnectionModel connectionModel)
		{
			// AddRigidBoltPlates runs before any net is built, because plates found in
			// rigidBoltPlates are skipped below.
			this.AddRigidBoltPlates(connectionModel);

			if (meshSetup.AddBoreHoles)
			{
				// Created once and kept on the instance, so the rings from every grid collect in
				// one map that AddSimpleContactElements later reads.
				if (this.internalContactPoints == null) 
				{
					this.internalContactPoints = new Dictionary<int, IDictionary<IPlate, IList<IList<IPoint3D>>>>();
				}

				foreach (var gridItem in connectionModel.ConnectorGrids)
				{
					var grid = gridItem.Value;
					if (grid != null)
					{
						var allConectedParts = this.ConnectedSteelParts(grid);
						var fasteners = gridItem.Value.Fasteners;
						// Lets each projected point find its connector by fastener UniqueId;
						// ToDictionary throws if two fasteners in a grid share a UniqueId.
						var fastenerId2Conn = fasteners.ToDictionary(f=>f.UniqueId);

						double holeRadius = GetHoleRadius(grid);
						double holeRadiusCorridor = 1;
						// The corridor factor is 1, so the outer radius is twice the hole radius;
						// a hole radius of 0.0085 gives an outer ring at 0.017.
						double holeRadiusDifference = 2 * holeRadius * holeRadiusCorridor;

						// With one part, each fastener gets a single net on that plate. With zero
						// parts the else branch loops zero times and nothing is built.
						if (allConectedParts.Count == 1)
						{
							var plate1 = allConectedParts[0].Plate;
							IList<IPoint3D> gapPointsGlobal = new List<IPoint3D>();
							foreach (var fastener in fasteners)
							{
								// for one-parent-only spring supports we can just set the same Z coordinate for both child and parent plate.
								// => assume a completely straight hole axis
								var posInGrid = fastener.PositionInGrid;
								Point3D pnt = new Point3D(posInGrid.X, posInGrid.Y, 0);
								var boreHoleLoc = grid.LCS.TransformToGCS(pnt);
								var hostLcsLoc1 = plate1.LCS.TransformToLCS(boreHoleLoc);
								// Zeroing the local Z drops the hole centre onto the plate's local
								// XY plane, even when the grid plane is offset from the plate.
								hostLcsLoc1.Z = 0;
								var newParent1Pos = plate1.LCS.TransformToGCS(hostLcsLoc1);

								// The point carries the fastener UniqueId; it is used both to find
								// the connector and as the key for storing the contact rings.
								gapPointsGlobal.Add(newParent1Pos);
								(newParent1Pos as IModelItem).Id = fastener.UniqueId;
							}

							// The net takes its orientation from the plate frame; only the origin
							// is moved to each hole centre before the call.
							var matrix = new Matrix44(plate1.LCS);
							foreach (var _spnt in gapPointsGlobal)
							{
								matrix.Origin = _spnt;
								var connector = fastenerId2Conn[(_spnt as IModelItem).Id];
								IList<IList<IPoint3D>> internalContactPointList = new List<IList<IPoint3D>>();
								CreateShearGapNetFlexibleSize(connector, matrix, holeRadius, holeRadiusDifference, plate1, analysisModel, internalContactPointList);
								StoreContactPoints((_spnt as IModelItem).Id, plate1, internalContactPointList, this.internalContactPoints);
								
							}
						}
						else
						{
							// for bolt through bolt - require to slide the holes in the middle plate in order to liquify the hole overstressing
							for (int i = 0; i < allConectedParts.Count - 1; i++)
							{
								// Plates are taken pairwise along the chain. Each plate of a pair
								// gets its own projected centre, carrying the same fastener id.
								var plate1 = allConectedParts[i].Plate;
                                var plate2 = allConectedParts[i+1].Plate;

                                IList<IPoint3D> gapPoints1Global = new List<IPoint3D>();
								IList<IPoint3D> gapPoints2Global = new List<IPoint3D>(); ;
								foreach (var fastener in fasteners)
								{
									// for one-parent-only spring supports we can just set the same Z coordinate for both child and parent plate.
									// => assume a completely straight hole axis
									var posInGrid = fastener.PositionInGrid;
									Point3D pnt = new Point3D(posInGrid.X, posInGrid.Y, 0);
									var boreHoleLoc = grid.LCS.TransformToGCS(pnt);
									var hostLcsLoc1 = plate1.LCS.TransformToLCS(boreHoleLoc);
									hostLcsLoc1.Z = 0;
									var newParent1Pos = plate1.LCS.TransformToGCS(hostLcsLoc1);

									var hostLcsLoc2 = plate2.LCS.TransformToLCS(boreHoleLoc);
									hostLcsLoc2.Z = 0;
									var newParent2Pos = plate2.LCS.TransformToGCS(hostLcsLoc2);

									gapPoints1Global.Add(newParent1Pos);
									gapPoints2Global.Add(newParent2Pos);
                                    (newParent1Pos as IModelItem).Id = fastener.UniqueId;
                                    (newParent2Pos as IModelItem).Id = fastener.UniqueId;
                                }

								// The first plate is meshed only on the first pair, because on
								// later pairs plate1 is the previous plate2. This is the only
								// multi-plate call that passes a connector, so only the first
								// plate can get a slotted hole.
								if (!this.rigidBoltPlates.Contains(plate1) && i == 0)
								{
                                    var matrix = new Matrix44(plate1.LCS);
                                    foreach (var _spnt in gapPoints1Global)
									{
										matrix.Origin = _spnt;
										var connector = fastenerId2Conn[(_spnt as IModelItem).Id];
								        List<IList<IPoint3D>> internalContactPointList = new List<IList<IPoint3D>>();
										this.CreateShearGapNetFlexibleSize(connector, matrix, holeRadius, holeRadiusDifference, plate1, analysisModel, internalContactPointList);
                                        StoreContactPoints((_spnt as IModelItem).Id, plate1, internalContactPointList, this.internalContactPoints);
                                    }
								}

								// Every following plate is meshed here as plate2 with a null
								// connector, so its holes stay round and unrotated.
								if (!this.rigidBoltPlates.Contains(plate2))
								{
                                    var matrix = new Matrix44(plate2.LCS);
                                    foreach (var _spnt in gapPoints2Global)
									{
                                        matrix.Origin = _spnt;										
										List<IList<IPoint3D>> internalContactPointList = new List<IList<IPoint3D>>();
										this.CreateShearGapNetFlexibleSize(null, matrix, holeRadius, holeRadiusDifference, plate2, analysisModel, internalContactPointList);
                                        StoreContactPoints((_spnt as IModelItem).Id, plate2, internalContactPointList, this.internalContactPoints);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Example: diameter 0.016 with no larger bore hole gives (0.016 + 0.001) / 2 = 0.0085; a
		/// BoreHole of 0.018 gives 0.009 instead.
		/// </summary>
		private double GetHoleRadius(IFastenerGrid grid)
		{
			double magicBoreHoleSizeForShearGapNet = 1e-3;
			double holeRadius = (grid.FastenerProperties.Diameter + magicBoreHoleSizeForShearGapNet) / 2;
			if (grid.FastenerProperties.BoreHole > grid.FastenerProperties.Diameter)
			{
				holeRadius = grid.FastenerProperties.BoreHole / 2;
			}

			return holeRadius;
		}

		/// <summary>
		/// Files one hole's rings under fastener id, then plate. Where the inner dictionary is
		/// created here, storing the same id and plate twice throws from Dictionary.Add.
		/// </summary>
		private void StoreContactPoints(int nconnectorId, IPlate plate, IList<IList<IPoint3D>>contactPointsSingle, IDictionary<int, IDictionary<IPlate, IList<IList<IPoint3D>>>> contactPoints)
		{
			IDictionary<IPlate, IList<IList<IPoint3D>>> contactPointsByPlate;
			if (!contactPoints.TryGetValue(nconnectorId, out contactPointsByPlate))
			{
				contactPointsByPlate = new Dictionary<IPlate, IList<IList<IPoint3D>>>();
				contactPoints.Add(nconnectorId, contactPointsByPlate);
			}
			contactPointsByPlate.Add(plate, contactPointsSingle);
		}

		/// <summary>
		/// Creates a shear gap net specific for a spring suppot
		/// </summary>
		/// <param name="connector"></param>
		/// <param name="lcsb">Z axis is along the bolt/hole</param>
		/// <param name="ri">bore hole radius</param>
		/// <param name="re">the circle is then moved bit around in these boundaries</param>
		/// <param name="plate"></param>
		/// <param name="analysisModel"></param>
		protected void CreateShearGapNet(IConnector connector, IMatrix44 lcsb, double ri, double re, IPlate plate, IAnalysisModel analysisModel, IList<IPoint3D> externalContactPoints, IList<IPoint3D> internalContactPoints)
		{
			// create circle around the support.
			// 8-vertices circle:
			int nSegments = 8;

			var innerCircle = new List<IPoint3D>(nSegments); // to prevent penetration of other plates
			var outerCircle = new List<IPoint3D>(nSegments);
			IDictionary<int, IPoint3D> localGpts = new Dictionary<int, IPoint3D>(); //Origin Locate Gauss Points

			// For a slot, the inner ring's X is stretched by SizeFactor and the outer ring's by
			// SizeFactor times this factor, giving an outer half-length of ri*(SizeFactor+1). With
			// ri 0.009, SizeFactor 2 and re 0.018 the factor is 0.75, so the inner half-length is
			// 0.018 and the outer 0.027.
			double outerHoleFactor = 1;
			IMatrix44 tempLcsb = new Matrix44(lcsb);
			if (connector != null && connector.Properties.SizeFactor > 1)
			{
				// Rotating about the hole axis turns local X into the slot direction, which
				// CreateSlott then stretches.
				tempLcsb.Rotate(connector.Properties.SlottedHoleAngle, tempLcsb.AxisZ);
				// extensions
				outerHoleFactor = (ri * connector.Properties.SizeFactor + ri) / (connector.Properties.SizeFactor * re);
			}

			IDictionary<RefinePoint, IList<IPoint3D>> platePerimeter;
			// Hole records are grouped by plate geometry; each one pairs a refinement point at the
			// hole centre with that hole's outer ring list.
			if (!this.plateHoleShearElements.TryGetValue(plate.Geometry, out platePerimeter))
			{
				platePerimeter = new Dictionary<RefinePoint, IList<IPoint3D>>();
				this.plateHoleShearElements.Add(plate.Geometry, platePerimeter);
			}

			RefinePoint temp = new RefinePoint();
			temp.r = 2.0 * ri * meshSetup.SizeRefinement;
			temp.din = re * 2.0 * 0.383;
			temp.Point = tempLcsb.Origin;

            // The list is registered while still empty; it is the same List object the loop fills,
            // so the stored entry ends up holding the outer ring.
            platePerimeter.Add(temp, outerCircle);

			// Angle between neighbouring ring nodes, 45 degrees for 8 segments.
			double fi = 2 * Math.PI / nSegments;
			for (int i = 0; i < nSegments; i++)
			{
				double k = (double)i * fi;
				double x = ri * Math.Cos(k);
				double y = ri * Math.Sin(k);
				IPoint3D gpte = new Point3D(x, y, 0);
				// The stretch is applied in local coordinates before transforming, so the slot
				// follows the rotated frame.
				this.CreateSlott(connector, gpte, 1);
				var wpt = tempLcsb.TransformToGCS(gpte);
                this.AddNodeGenerated(wpt, analysisModel.Nodes, internalContactPoints);
				innerCircle.Add(wpt);
                // The slot-stretched local coordinates are kept by node id so SetArea can compute
                // element areas in the hole plane.
                localGpts.Add((wpt as Point3D).Id, gpte);


                double x1 = re * Math.Cos(k);
				double y1 = re * Math.Sin(k);
				IPoint3D gpte1 = new Point3D(x1, y1, 0);
				this.CreateSlott(connector, gpte1, outerHoleFactor);
				var wpt1 = tempLcsb.TransformToGCS(gpte1);
                this.AddNodeGenerated(wpt1, analysisModel.Nodes, externalContactPoints);
				outerCircle.Add(wpt1);
                localGpts.Add((wpt1 as Point3D).Id, gpte1);
            }

            int id = 1;
			// New element IDs continue from the last element's ID plus one, or from 1 when the
			// model has no 2D elements yet.
			if (analysisModel.FemElements2D.Any()) {
				id = analysisModel.FemElements2D.Last().ID + 1;
			}

			IList<IFemElement2D> plateShearElements;
			// Each plate's shell elements are also listed under its UniqueId; the list is created
			// on first use.
			if (!analysisModel.MapStructuralElem2D.TryGetValue(plate.UniqueId, out plateShearElements))
			{
				plateShearElements = new List<IFemElement2D>();
                analysisModel.MapStructuralElem2D.Add(plate.UniqueId, plateShearElements);
			}

            // generate first n-1 elements
            for (int index = 0; index < (nSegments - 1); index++)
			{
				IFemElement2D elem = new FemElement2D();
				// The order inner i, outer i, outer i+1, inner i+1 runs counter-clockwise in the
				// local frame, which keeps SetArea positive.
				elem.IdNode0 = (innerCircle[index] as IModelItem).Id;
				elem.IdNode1 = (outerCircle[index] as IModelItem).Id;
				elem.IdNode2 = (outerCircle[index + 1] as IModelItem).Id;
				elem.IdNode3 = (innerCircle[index + 1] as IModelItem).Id;
				elem.IsQuad4 = true;
				elem.ID = id++;
				elem.IdPshell = plate.UniqueId;
                SetArea(elem, localGpts);
                analysisModel.FemElements2D.Add(elem);
				plateShearElements.Add(elem);
			}

			// generate last elements
			int last = nSegments - 1;
			// The closing element joins the last segment back to index 0, completing a ring of
			// nSegments quads.
			IFemElement2D lastE = new FemElement2D();
			lastE.IdNode0 = (innerCircle[last] as IModelItem).Id;
			lastE.IdNode1 = (outerCircle[last] as IModelItem).Id;
			lastE.IdNode2 = (outerCircle[0] as IModelItem).Id;
			lastE.IdNode3 = (innerCircle[0] as IModelItem).Id;
			lastE.IsQuad4 = true;
			lastE.ID = id++;
			lastE.IdPshell = plate.UniqueId;
            SetArea(lastE, localGpts);
            analysisModel.FemElements2D.Add(lastE);
			plateShearElements.Add(lastE);
		}

		/// <summary>
		/// Creates a shear gap net specific for a spring suppot
		/// </summary>
		/// <param name="connector"></param>
		/// <param name="lcsb">Z axis is along the bolt/hole</param>
		/// <param name="ri">bore hole radius</param>
		/// <param name="re">the circle is then moved bit around in these boundaries</param>
		/// <param name="plate"></param>
		/// <param name="analysisModel"></param>
		protected void CreateShearGapNetFlexibleSize(IConnector connector, IMatrix44 lcsb, double ri, double re, IPlate plate, IAnalysisModel analysisModel, IList<IList<IPoint3D>> internalContactPoints)
		{
			// create circle around the support.
			// 8-vertices circle:
			int nSegments = 8;

			double maxSize;
			// When the plate has a target element size, the segment count grows so outer-ring
			// edges stay within it. With re 0.017 and size 0.005 this gives ceil(0.1068 / 0.005) =
			// 22 segments; 8 is the minimum.
			if (this.plateRegionElementSizes.TryGetValue(plate.UniqueId, out maxSize))
			{
				int vertices = (int)Math.Ceiling(2.0 * Math.PI * re / maxSize);
				nSegments = Math.Max(nSegments, vertices);
			}

			var outerCircle = new List<IPoint3D>(nSegments);
			// Holds one node ring per radius step, innermost first.
			IList<IList<IPoint3D>> innerCircles = new IList<IPoint3D>[] { }.ToList();
			IDictionary<int, IPoint3D> localGpts = new Dictionary<int, IPoint3D>(); //Origin Locate Gauss Points

			double outerHoleFactor = 1;
			IMatrix44 tempLcsb = new Matrix44(lcsb);
			if (connector != null && connector.Properties.SizeFactor > 1)
			{
				tempLcsb.Rotate(connector.Properties.SlottedHoleAngle, tempLcsb.AxisZ);
				// extensions
				outerHoleFactor = (ri * connector.Properties.SizeFactor + ri) / (connector.Properties.SizeFactor * re);
			}

			IDictionary<RefinePoint, IList<IPoint3D>> platePerimeter;
			if (!this.plateHoleShearElements.TryGetValue(plate.Geometry, out platePerimeter))
			{
				platePerimeter = new Dictionary<RefinePoint, IList<IPoint3D>>();
				this.plateHoleShearElements.Add(plate.Geometry, platePerimeter);
			}

			RefinePoint temp = new RefinePoint();
			temp.r = 2.0 * ri * meshSetup.SizeRefinement;
			temp.din = re * 2.0 * 0.383;
			temp.Point = tempLcsb.Origin;

			platePerimeter.Add(temp, outerCircle);

			double fi = 2 * Math.PI / nSegments;
			double diff = re - ri;
			// maxSize stays 0 when the plate has no entry, which gives one region. With ri 0.0085,
			// re 0.017 and size 0.005, round(1.7) gives 2 regions of 0.00425. The Max restores one
			// region when the gap rounds to zero.
			int regions = maxSize > 0 ? (int)Math.Round(diff / maxSize) : 1;
			regions = Math.Max(regions, 1);

			double sizeStep = diff / regions;
			// The slot stretch grows linearly from 1 on the hole edge to outerHoleFactor on the
			// last ring.
			double factorStep = (outerHoleFactor - 1) / regions;

			// regions + 1 rings are built: j = 0 lies on the hole edge at ri and j = regions at
			// re.
			for (int j = 0; j <= regions; j++)
			{
				List<IPoint3D> innerCircle = new List<IPoint3D>(nSegments); // to prevent penetration of other plates
				innerCircles.Add(innerCircle);

				IList<IPoint3D> contactPoints = new List<IPoint3D>(nSegments);
				// Each ring's nodes also go into their own list in the caller's collection. Every
				// ring has the same count and angular order, which AddSimpleContactElements relies
				// on when pairing nodes by index.
				internalContactPoints.Add(contactPoints);

				for (int i = 0; i < nSegments; i++)
				{
					double k = (double)i * fi;
					double x = (ri + j * sizeStep) * Math.Cos(k);
					double y = (ri + j * sizeStep) * Math.Sin(k);
					IPoint3D gpte = new Point3D(x, y, 0);
					this.CreateSlott(connector, gpte, 1 + (factorStep * j));
					var wpt = tempLcsb.TransformToGCS(gpte);
                    this.AddNodeGenerated(wpt, analysisModel.Nodes, contactPoints);
                    innerCircle.Add(wpt);
					localGpts.Add((wpt as Point3D).Id, gpte);
				}
			}

			// regions is at least 1, so there are at least two rings and the outer ring is the
			// last one.
			outerCircle.AddRange(innerCircles.LastOrDefault());

			int id = 1;
			if (analysisModel.FemElements2D.Any())
			{
				id = analysisModel.FemElements2D.Last().ID + 1;
			}

			IList<IFemElement2D> plateShearElements;
			if (!analysisModel.MapStructuralElem2D.TryGetValue(plate.UniqueId, out plateShearElements))
			{
                plateShearElements = new List<IFemElement2D>();
                analysisModel.MapStructuralElem2D.Add(plate.UniqueId, plateShearElements);
			}

			// One band of nSegments quads lies between each pair of neighbouring rings, regions ×
			// nSegments elements in all, e.g. 2 × 22 = 44.
			for (int regionIndex = 0; regionIndex < innerCircles.Count - 1; regionIndex++)
			{
				var innerCircle = innerCircles[regionIndex];
				var outerCircle1 = innerCircles[regionIndex + 1];
				// generate first n-1 elements
				for (int index = 0; index < (nSegments - 1); index++)
				{
					IFemElement2D elem = new FemElement2D();
					elem.IdNode0 = (innerCircle[index] as IModelItem).Id;
					elem.IdNode1 = (outerCircle1[index] as IModelItem).Id;
					elem.IdNode2 = (outerCircle1[index + 1] as IModelItem).Id;
					elem.IdNode3 = (innerCircle[index + 1] as IModelItem).Id;
					elem.IsQuad4 = true;
					elem.ID = id++;
					elem.IdPshell = plate.UniqueId;
					SetArea(elem, localGpts);
					analysisModel.FemElements2D.Add(elem);
					plateShearElements.Add(elem);
				}

				// generate last elements
				int last = nSegments - 1;
				IFemElement2D lastE = new FemElement2D();
				lastE.IdNode0 = (innerCircle[last] as IModelItem).Id;
				lastE.IdNode1 = (outerCircle1[last] as IModelItem).Id;
				lastE.IdNode2 = (outerCircle1[0] as IModelItem).Id;
				lastE.IdNode3 = (innerCircle[0] as IModelItem).Id;
				lastE.IsQuad4 = true;
				lastE.ID = id++;
				lastE.IdPshell = plate.UniqueId;
				SetArea(lastE, localGpts);
				analysisModel.FemElements2D.Add(lastE);
				plateShearElements.Add(lastE);
			}
		}

		/// <summary>
		/// Mutates the point in place. Only X, the slot direction after rotation, is scaled; Y
		/// keeps the ring radius. Round holes and a null connector are left unchanged.
		/// </summary>
		private void CreateSlott(IConnector connector, IPoint3D gpte, double extFactor)
		{
			if (connector != null && connector.Properties.SizeFactor > 1)
			{
				gpte.X *= connector.Properties.SizeFactor * extFactor;
			}
		}

		/// <summary>
		/// Shoelace formula for the quadrilateral in local coordinates, positive for
		/// counter-clockwise order. (1,0), (2,0), (0,2), (0,1) give 0.5 × (−1 + 4 + 0 + 0) = 1.5. A
		/// node id missing from locPoints makes the indexer throw.
		/// </summary>
		private void SetArea(IFemElement2D elem, IDictionary<int, IPoint3D> locPoints)
		{
			var p1 = locPoints[elem.IdNode0];
			var p2 = locPoints[elem.IdNode1];
			var p3 = locPoints[elem.IdNode2];
			var p4 = locPoints[elem.IdNode3];
			double eArea = 0.5 * (p1.X * (p2.Y - p4.Y) + p2.X * (p3.Y - p1.Y) + p3.X * (p4.Y - p2.Y) + p4.X * (p1.Y - p3.Y));
			elem.Area = eArea;
		}

		/// <summary>
		/// If connector has slotted property, a new node is created for connection of rigid body (bolt simulation).
		/// This new node is placed to center of slotted property, otherwise the original node will be returned.
		/// </summary>
		/// <param name="analysisModel"></param>
		/// <param name="connector"></param>
		/// <param name="bnd0"></param>
		/// <param name="plate"></param>
		/// <returns>the new node id</returns>
		private int ReconnectSlottedProperty(IAnalysisModel analysisModel, IConnector connector, Node bnd0, IPlate plate)
		{
			if (connector != null && connector.Properties.SizeFactor > 1)
			{
				// new node for rigid body, because the original one can by used in other rigid bodies
				Node bndN = AddAnalysisNode(new Point3D(bnd0), analysisModel);
				// set Lcs for this node
				this.SetBoltNodeLCS(analysisModel, bndN, plate, connector);

				// we will create the rbe and spring
				IRbe3 rigidBody = new Rbe3();
				analysisModel.Rbes3.Add(rigidBody);
				// RBE3s take IDs from lastElemen1DId, the same counter the CGap elements use, so
				// both share one ID sequence.
				rigidBody.ID = lastElemen1DId++;
				rigidBody.GridNode = bndN.Id;
				// The list 23456 leaves out component 1, which in Nastran numbering is translation
				// along X of the new node's system; SetBoltNodeLCS points that X along the slot.
				rigidBody.ComponentNumbers = "23456";
                // A single weight of 1 ties the new node to the original node bnd0 alone.
                rigidBody.AddWeight(bnd0.Id, 1);

                // shear contact with x dof minimized
                rigidBody.ShearContact = true;
				(rigidBody as Rbe3).ShearContactXfree = true;

				return bndN.Id;
			}
			// For round holes or a null connector, no node or RBE3 is added and the original id is
			// returned.
			return bnd0.Id;
		}

		private void SetBoltNodeLCS(IAnalysisModel analysisModel, Node node, IPlate plate, IConnector connector)
		{
			// The plate frame, turned about its Z axis by the slot angle for slots, so X follows
			// the slot.
			IMatrix44 lcs = new Matrix44(plate.LCS);
			if (connector != null && connector.Properties.SizeFactor > 1)
			{
				lcs.Rotate(connector.Properties.SlottedHoleAngle, lcs.AxisZ);
			}
			// Only a node without a coordinate system (McID below 0) gets one, so repeated calls
			// keep the first system.
			if (node.McID < 0)
			{
				// if coordinate system is not created
				IPoint3D tempPoint = lcs.Origin;
				lcs.Origin = node;
				// A Cord2R is defined by its origin, a point on its Z axis and a point in its XZ
				// plane; local (0,0,1) and (1,0,0) supply those points.
				IPoint3D pointZ = new Point3D(0, 0, 1);
				IPoint3D pointZX = new Point3D(1, 0, 0);
				pointZ = lcs.TransformToGCS(pointZ);
				pointZX = lcs.TransformToGCS(pointZX);

				ICord2R nodeCord = new Cord2R();
				nodeCord.PointOrigin = node;
				nodeCord.PointZ = pointZ;
				nodeCord.PointZX = pointZX;

				nodeCord.ID = lastCord2RId++;
				node.McID = nodeCord.ID;
				analysisModel.Cord2Rs.Add(nodeCord);

				// The matrix stored in nodeLcss has the plate origin back, not the node position.
				lcs.Origin = tempPoint;
				if (!nodeLcss.ContainsKey(node.Id))
				{
					nodeLcss.Add(node.Id, lcs as Matrix44);
				}
			}
		}

		/// <summary>
		/// Builds gap elements for one fastener and plate from the rings filed by
		/// StoreContactPoints. Normal gaps run from centerPointId to each node of the innermost
		/// ring, then shear gaps link node j of each ring to node j of the next ring outward.
		/// </summary>
		private void AddSimpleContactElements(IAnalysisModel analysisModel, int connectorId, int centerPointId, IPlate plate, IDictionary<int, IDictionary<IPlate, IList<IList<IPoint3D>>>> internalContactPoints)
		{
			if (internalContactPoints != null)
			{
				double tensionFu = AnalysisModelCreatorOperations.GetMaterialFu(plate.Material, plate.Thickness);
				double tensionFy = AnalysisModelCreatorOperations.GetMaterialFy(plate.Material, plate.Thickness);
				// Example: fu 360 and fy 235 give qo ≈ 3.064 and valueOfA ≈ 18.5 × 3.064 − 31 ≈
				// 25.7, so the shear stiffness is about 25.7 × t × 235.
				double qo = 2 * (tensionFu / tensionFy);
				double valueOfA = 18.5 * qo - 31;
				double normalStiffness = Math.PI * plate.Thickness * plate.Material.E / 4;
				double shearStiffness = valueOfA * plate.Thickness * tensionFy;

				IPGap gap = new PGap();
				gap.ID = lastPropertyId++;
				gap.KC = normalStiffness;
				gap.RO = 0.0001;
				analysisModel.PGaps.Add(gap);

				IPGap gapShear = new PGap();
				gapShear.ID = lastPropertyId++;
				gapShear.KC = shearStiffness;
				gapShear.RO = 0.0001;
				analysisModel.PGaps.Add(gapShear);

				IDictionary<IPlate, IList<IList<IPoint3D>>> contactPointsByPlate;
				IList<IList<IPoint3D>> contactPointsSingle;
				// Gaps are built only when rings exist for this connector id and plate; the checks
				// short-circuit left to right.
				if (internalContactPoints.TryGetValue(connectorId, out contactPointsByPlate) && contactPointsByPlate.TryGetValue(plate, out contactPointsSingle) && contactPointsSingle.Count >= 1)
				{
					var contactPoints1 = contactPointsSingle[0];
					for (var j = 0; j < contactPoints1.Count; j++)
					{
						var n1 = (contactPoints1[j] as IModelItem).Id;
						ICGap gap1 = new CGap();
						gap1.ID = lastElemen1DId++;
						gap1.IdBeginNode = centerPointId;
						gap1.IdEndNode = n1;
						gap1.IdPhysicalType1D = gap.ID;
						analysisModel.CGaps.Add(gap1);
					}

					for (int i = 0; i < contactPointsSingle.Count - 1; i++)
					{
						var contactPoint1 = contactPointsSingle[i];
						var contactPoint2 = contactPointsSingle[i + 1];

						// Pairing by index works because every ring of a hole has the same node
						// count and angular order.
						for (var j = 0; j < contactPoint1.Count; j++)
						{
							var n1 = (contactPoint1[j] as IModelItem).Id;
							var n2 = (contactPoint2[j] as IModelItem).Id;
							ICGap gap1 = new CGap();
							gap1.ID = lastElemen1DId++;
							gap1.IdBeginNode = n1;
							gap1.IdEndNode = n2;
							gap1.IdPhysicalType1D = gapShear.ID;
							analysisModel.CGaps.Add(gap1);
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns each collected set of supported points into constraints, one call per set.
		/// </summary>
		public void AddSpc(IAnalysisModel analysisModel)
		{
			ConnectSpcFullFix(supportedPointsFullFix, analysisModel, 1);

			ConnectSpcFreeX(supportedPointsFreeX, analysisModel);
			ConnectSpcFreeZ(supportedPointsFreeZ, analysisModel, 1);

			ConnectSpcFixRxRyRz(supportedPointsFixRxRyRz, analysisModel);
			ConnectSpcFixZRxRy(supportedPointsFixZRxRy, analysisModel);
			ConnectSpcFixYRxRz(supportedPointsFixYRxRz, analysisModel);
		}
	}
}
