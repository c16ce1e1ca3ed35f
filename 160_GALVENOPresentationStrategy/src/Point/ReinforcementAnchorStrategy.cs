/*
 * Builds the drawable solid of a hooked reinforcement anchor. A centreline is laid out in the
 * fastener's local frame as a straight shank, a quarter-circle bend about a centre offset along
 * negative local X, and a straight hook leg. It is optionally turned about local Z, then
 * discretized and swept into a rebar mesh tagged with the strategy colour and bolt.
 */
using GALVENO.Apis;
using GALVENO.BasicTypes.Enums.FastenerTechnology;
using GALVENO.EyeshotAdapter;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.Geometry3D;
using GALVENO.Mathematics;
using System.Collections.Generic;

namespace GALVENO.PresentationStrategy.Point
{
    public class ReinforcementAnchorStrategy : IDrawStrategy
    {
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategy)
        {
            var boltAssemblyDrawStrategyData = strategy as IBoltAssemblyDrawStrategyData;
            var anchorAssemblyDrawStrategyData = boltAssemblyDrawStrategyData as IAnchorAssemblyDrawStrategyData;
            var rotTransform = BoltAssemblyStrategy.GetRotationMatrix(boltAssemblyDrawStrategyData);

            // Bend radius to the centreline is ShankRadius plus MandrelDiameter times ShankRadius:
            // radius 10 and factor 4 give mandrelLength 40, and a hook length of 100 leaves a leg
            // of 100 - 10 - 40 = 50.
            double mandrelLength = anchorAssemblyDrawStrategyData.MandrelDiameter * boltAssemblyDrawStrategyData.ShankRadius;
            double hookLengthWithoutMandrel = anchorAssemblyDrawStrategyData.AnchorHookLength - boltAssemblyDrawStrategyData.ShankRadius - mandrelLength;

            
            var beginPoint = boltAssemblyDrawStrategyData.InsertionPoint + BoltAssemblyStrategy.GetShankLength(boltAssemblyDrawStrategyData) * boltAssemblyDrawStrategyData.FastenerLCS.AxisZ;
            var offsetPointZ = boltAssemblyDrawStrategyData.InsertionPoint + (boltAssemblyDrawStrategyData.ShankRadius + mandrelLength) * boltAssemblyDrawStrategyData.FastenerLCS.AxisZ;
            // Bend centre sits one bend radius along negative local X from the bend start.
            var offsetPoint = offsetPointZ + -(mandrelLength + boltAssemblyDrawStrategyData.ShankRadius) * boltAssemblyDrawStrategyData.FastenerLCS.AxisX;

            // Turning the bend start 45 and 90 degrees about the centre gives the arc's middle and
            // end points.
            IPoint3D fpt = offsetPointZ.RotatePoint3DAroundVector(offsetPoint, rotTransform.AxisY, 45);
            IPoint3D sPt = offsetPointZ.RotatePoint3DAroundVector(offsetPoint, rotTransform.AxisY, 90);
            IPoint3D hookPtWithoutMandrel = sPt + -(hookLengthWithoutMandrel) * boltAssemblyDrawStrategyData.FastenerLCS.AxisX;

            // HookRotation is in radians; it swings the bend and leg about local Z through the
            // bend start, leaving the shank unchanged.
            if (!anchorAssemblyDrawStrategyData.HookRotation.IsZero(1e-09))
            {
                double hookRotationDeg = anchorAssemblyDrawStrategyData.HookRotation.RadiansToDegrees();
                fpt = fpt.RotatePoint3DAroundVector(offsetPointZ, boltAssemblyDrawStrategyData.FastenerLCS.AxisZ, hookRotationDeg);
                sPt = sPt.RotatePoint3DAroundVector(offsetPointZ, boltAssemblyDrawStrategyData.FastenerLCS.AxisZ, hookRotationDeg);
                hookPtWithoutMandrel = hookPtWithoutMandrel.RotatePoint3DAroundVector(offsetPointZ, boltAssemblyDrawStrategyData.FastenerLCS.AxisZ, hookRotationDeg);
            }

            var polyline = new PolyLine3D();
            polyline.Add(new LineSegment3D(beginPoint, offsetPointZ));
            polyline.Add(new ArcSegment3D(offsetPointZ, fpt, sPt));
            polyline.Add(new LineSegment3D(sPt, hookPtWithoutMandrel));
            var dtList = new List<IPolyLine3D> { polyline };
            // The mesh below is built from dtList[0] after this discretization of the arc.
            GALVENO.Geometry3D.Geometry3DHelper.DiscretizeArcPolylines(dtList);

            IEntity ent = GraphlorlaNexFactory.CreateRebarMesh(dtList[0], boltAssemblyDrawStrategyData.ShankRadius, 16, false, true);

            ent.Color = strategy.Color;
            ent.EntityData = boltAssemblyDrawStrategyData.Bolt;
            var element = new DrawEntity();
            element.Entities.Add(ent);
            return element;
        }
    }
}
