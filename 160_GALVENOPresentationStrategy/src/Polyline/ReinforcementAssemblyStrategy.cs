/*
 * Turns rebar polylines into drawable solids and block references, one or more per segment.
 * BuildDrawElement checks that polylines and diameters pair up by index, then walks every segment
 * of every non-null polyline. Arc segments become swept arc solids. Straight segments become
 * scaled and rotated references to a shared block that is picked from the assembly's state flags.
 * A label is added when requested, and the entities are appended to the DrawEntity last.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.View3DTypes;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace GALVENO.PresentationStrategy.Polyline
{
	internal class ReinforcementAssemblyStrategy : PolylineBase, IDrawStrategy
	{
		public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
		{
			IReinforcementAssemblyStrategyData reinfData = strategyData as IReinforcementAssemblyStrategyData;
			IDrawEntity drawEntity = new DrawEntity();

			List<IEntity> entityListBlock = new List<IEntity>();

			// A count mismatch returns an empty DrawEntity, since radii are looked up by the
			// polyline's index.
			if (reinfData.polylineList.Count != reinfData.diameterList.Count)
			{
				return drawEntity;
			}

			PrepareReinforcementEntities(reinfData, drawEntity, entityListBlock);

			if (reinfData.AddLabel)
			{
				AddLabel(reinfData, drawEntity);
			}

			drawEntity.Entities.AddRange(entityListBlock);

			return drawEntity;
		}

		private void PrepareReinforcementEntities(
			IReinforcementAssemblyStrategyData reinfData,
			IDrawEntity drawEntity,
			List<IEntity> entityListBlock)
		{
			// With inplaneLoosingArc false, arcs are drawn as true arc solids; when true, they are
			// split into straight pieces instead.
			bool inplaneLoosingArc = false;
			bool addCap = true;

			for (int i = 0; i < reinfData.polylineList.Count; i++)
			{
				IPolyLine3D polyline = reinfData.polylineList[i];

				if (polyline == null)
					continue;

				// Halved once here, so every entity built from this polyline receives a radius.
				double diameterR = reinfData.diameterList[i] / 2.0;

				foreach (ISegment3D segment in polyline.Segments)
				{
					// arc
					if (segment is IArcSegment3D)
					{
						IArcSegment3D arc = segment as IArcSegment3D;

                        // it can be in LocalZ dir, because the segment is local segment (from rebar origin) to rebar global arc
                        GALVENO.Geometry3D.Vector3D arcNormal = arc.GetNormal().Normalize;
                        
						if (!inplaneLoosingArc)
						{
							// The solid is swept from the segment's start point around the centre
							// and normal through this angle; GetCentrePoint fills arcCenter
							// through the ref argument.
							double arcAngle = arc.GetArcAngle();
							IPoint3D arcCenter = new GALVENO.Geometry3D.Point3D();
							arc.GetCentrePoint(ref arcCenter);

							// entity
							IEntity rebar = GraphlorlaNexFactory.CreateArcSolid(diameterR, segment.StartPoint, arcCenter, arcNormal, arcAngle, addCap);
							// Capped solids get a smoothing angle, while uncapped ones are treated
							// as meshes with edges hidden.
							if (addCap)
							{
								(rebar as ISolid).SmoothingAngle = 0.6f;
							}
							else
							{
								(rebar as IMesh).EdgeStyle = MeshEdgeType.None;
							}
							rebar.EntityData = drawEntity;
							rebar.Color = (reinfData as IDrawStrategyData).Color;
							entityListBlock.Add(rebar);
						}
						else
						{
							// divided poliylines
							int discretization = 6;
							// The arc is cut into six pieces of equal length, each drawn as a
							// straight bar.
							double segmentLenght = arc.GetLength() / discretization;
							PolyLine3D polyline3D = new PolyLine3D();
							arc.GetDividedSegments(arcNormal, segmentLenght, polyline3D);

							List<ISegment3D> loopSegments = polyline3D.Segments;
							if (loopSegments != null)
							{
								foreach (ISegment3D loopSegment in loopSegments)
								{
									AddReinforcementBlock_StraightBar(reinfData, drawEntity, entityListBlock, diameterR, loopSegment);
								}
							}
						}
					}
					else { 
						// straight bar
						AddReinforcementBlock_StraightBar(reinfData, drawEntity, entityListBlock, diameterR, segment);
					}
				}
			}
		}

		/// <summary>
		/// Places a unit block along the segment: the block's X and Y are scaled by the radius and
		/// its Z by the segment length, then the block is rotated from +Z onto the segment
		/// direction. For (0,0,0) to (3,0,4): length 5, angle acos(0.8) ≈ 36.87°, axis
		/// (0,0,1)×(3,0,4) = (0,3,0), normalized to (0,1,0).
		/// </summary>
		private static void AddReinforcementBlock_StraightBar(IReinforcementAssemblyStrategyData reinfData, IDrawEntity drawEntity, List<IEntity> entityListBlock, 
			double correspondingRadius, ISegment3D segment)
		{
			System.Windows.Media.Media3D.Vector3D defaultDirection = new System.Windows.Media.Media3D.Vector3D(0, 0, 1);
			GALVENO.Geometry3D.Vector3D createdReinfDirX = new GALVENO.Geometry3D.Vector3D(1,0,0);
			GALVENO.Geometry3D.Vector3D createdReinfDirY = new GALVENO.Geometry3D.Vector3D(0,1,0);
			GALVENO.Geometry3D.Vector3D createdReinfDirZ = new GALVENO.Geometry3D.Vector3D(0, 0, 1);
			// Euclidean distance between the end points, used as the Z scale.
			double lengthFactor
				= System.Math.Sqrt(System.Math.Pow(segment.StartPoint.X - segment.EndPoint.X, 2) +
												System.Math.Pow(segment.StartPoint.Y - segment.EndPoint.Y, 2) +
												System.Math.Pow(segment.StartPoint.Z - segment.EndPoint.Z, 2));

			// transformation matrix
			IPoint3D initPos = new GALVENO.Geometry3D.Point3D(segment.StartPoint);

			System.Windows.Media.Media3D.Vector3D segmentDirection = segment.GetDirection();
			// The WPF AngleBetween returns degrees, hence the conversion to radians in both Rotate
			// calls.
			double angleBetween = System.Windows.Media.Media3D.Vector3D.AngleBetween(defaultDirection, segmentDirection);
			System.Windows.Media.Media3D.Vector3D axis = System.Windows.Media.Media3D.Vector3D.CrossProduct(defaultDirection, segmentDirection);

			IMatrix44 transformMat = new Matrix44(createdReinfDirX * correspondingRadius, createdReinfDirY * correspondingRadius, createdReinfDirZ * lengthFactor);

			// rotation, because from not axis-aligned direction is transformation matrix not properly applied
			if (!axis.Length.IsZero(1e-9))
			{
				axis.Normalize();
				transformMat.Rotate(angleBetween * System.Math.PI / 180d, axis.ToIndoVector3D());
			}
			else // bar direction is parallel with z
			{
				transformMat.Rotate(angleBetween * System.Math.PI / 180d, createdReinfDirY);
			}

			// entity
			IEntity rebarBlock;

			// Current takes priority over Stirrup; a bar with neither flag uses the non-active
			// prestressing block.
			if (reinfData.Current)
			{
				rebarBlock = GraphlorlaNexFactory.CreateBlockReference(initPos, transformMat, reinfData.ReinforcementAssemblyIdents[BlockReferenceIdent.CurrentRebar]);
			}
			else if (reinfData.Stirrup)
			{
				rebarBlock = GraphlorlaNexFactory.CreateBlockReference(initPos, transformMat, reinfData.ReinforcementAssemblyIdents[BlockReferenceIdent.Stirrup]);
			}
			else
			{
				rebarBlock = GraphlorlaNexFactory.CreateBlockReference(initPos, transformMat, reinfData.ReinforcementAssemblyIdents[BlockReferenceIdent.NotActivePrestressing]);
			}

			rebarBlock.EntityData = drawEntity;
			entityListBlock.Add(rebarBlock);
		}


		/// <summary>
		/// The label setup matches the 3D strategy, including returning without adding anything
		/// when the factory yields null.
		/// </summary>
		private void AddLabel(IReinforcementAssemblyStrategyData data, IDrawEntity drawEntity)
		{
			ILabel label = GraphlorlaNexFactory.CreateLabel(
				data.LabelPoint,
				(data as IDrawStrategyData).Label,
				(data as IDrawStrategyData).FontFamilyName,
				(data as IDrawStrategyData).FontSize,
				(data as IDrawStrategyData).LabelColor,
				true);

			if (label == null)
				return;

			label.Fill = (data as IDrawStrategyData).FillLabelBackGround;
			label.FillColor = (data as IDrawStrategyData).LabelBackgroundColor;
			drawEntity.Labels.Add(label);
		}
	}
}
