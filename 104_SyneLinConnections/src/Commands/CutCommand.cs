/*
 * Cuts a connected beam either by another beam or by a plate. A beam-by-beam cut passes every
 * plate of the target to CutPlates. A beam-by-plate cut first compares the cutter plate's normal
 * with the beam axis and with the beam's plates. If the plates can be cut cleanly, each one is cut
 * by CutPlateCommand; otherwise a segmentation line is built on the cutter plate and a CutOutline
 * goes to CutPlates. Both methods cut the plates first and then call ApplyCut on the target beam.
 */
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace SyneLin.Connections.Commands
{
    [Guid("85931E91-A263-499E-954A-A2E19A0A5808")]
    public partial class CutCommand : ConnectionCommandBase
    {
        private const double DistanceEpsilon = 3e-6;
        /// <summary>
        /// Tolerance for testing whether a cross product is zero, which is how two directions are
        /// treated as parallel here.
        /// </summary>
        public const double AbsPointPositionTolerance = 0.001;
        public CutCommand()
        {
        }

        private static PrideZa.Diagnostics.IIdeaLogger logger = RSLogFactory.CreateLogger<CutCommand>();

        /// <summary>
        /// Cuts every plate of the target with the cutter beam at a fixed angle tolerance of 1e-6,
        /// then applies the cut to the beam itself.
        /// </summary>
        internal static void CutBeamPair(IConnectionModel model, IScriptExecutionContext context, ICutBeamByBeamParam param, IConnectedBeam cutTarget, IConnectedBeam cutter)
        {
            IPlate[] allPlates = cutTarget.Parts.OfType<IPlate>().ToArray();
            CutPlates(model, context, cutTarget, allPlates, cutter, param.Position, param.WeldData, param.WeldData2, 1e-6);

            ApplyCut(model, cutTarget);
        }

        internal static void CutBeamToPlate(
            IConnectionModel model,
            IScriptExecutionContext context,
            ICutBeamByBeamParam param,
            IConnectedBeam cutTarget,
            IPlate cutter,
            double AngleTolerance = 1e-6)
        {
            Vector beamVector;

            List<IPlate> coedgedPlatesToRemove = new List<IPlate>();

            bool isCleanCut = true;
            StraightLine cutTargetLine = cutTarget.Line;

            // True when the cutter plate's normal is parallel to the beam line, so the plate lies
            // across the beam; two parallel directions give a cross product near zero.
            var isInDirectionOfBeamVector = GeomOperation.IsZeroVector(GeomOperation.VectorProduct(cutTargetLine.Direction, cutter.Geometry.Normal), AbsPointPositionTolerance);
            // A compound target is clean-cut as a whole, with all its plates, only when the plate
            // lies across the beam; otherwise it goes to the segmentation path with no plates
            // collected.
            if (cutTarget is IGenericCompoundConnectionPart || cutTarget is IGenericCompoundConnectionMember)
            {
                if (isInDirectionOfBeamVector)
                {
                    isCleanCut = true;
                    coedgedPlatesToRemove.AddRange(cutTarget.Parts.OfType<IPlate>());
                }
                else
                    isCleanCut = false;
            }
            else if (cutTarget.BeamType == BeamType.Added && cutter.Owner == null)
            {
                // An added beam cut by a plate that has no owner always takes the segmentation
                // path.
                isCleanCut = false;
            }
            else
            {
                // Every plate must share the cutter's normal for a clean cut. The first plate that
                // does not ends the loop, leaving the plates collected so far in the list. A beam
                // with no plates stays a clean cut, so only ApplyCut runs.
                foreach (var part in cutTarget.Parts.OfType<IPlate>())
                {
                    if (GeomOperation.IsZeroVector(GeomOperation.VectorProduct(part.Geometry.Normal, cutter.Geometry.Normal), AbsPointPositionTolerance))
                    {
                        coedgedPlatesToRemove.Add(part);
                    }
                    else
                    {
                        isCleanCut = false;
                        break;
                    }
                }
            }

            // A clean cut trims each collected plate separately with the cutter plate and skips
            // the segmentation line altogether.
            if (isCleanCut)
            {
                foreach (var platedel in coedgedPlatesToRemove)
                {
                    CutPlateWithPlate(context, platedel, cutter, model, param, cutTarget);
                }
                ApplyCut(model, cutTarget);
                return;
            }

            var allPlates = cutTarget.Parts.OfType<IPlate>().ToArray();

            #region May need to use coedged plates only

            // When the cutter lies across the beam, plates already found parallel are still cut
            // one by one. They are then removed from the outline cut, so no plate is cut twice.
            if (isInDirectionOfBeamVector)
            {
                //Perform coedgedPlatesToRemove only
                if (coedgedPlatesToRemove.Count > 0)
                {
                    coedgedPlatesToRemove.ForEach(p => CutPlateWithPlate(context, p, cutter, model, param, cutTarget));
                    allPlates = allPlates.Except(coedgedPlatesToRemove).ToArray();
                }
            }

            #endregion

            #region Create segmentation line used for segmentation during cut

            var line = new PolyLine3D();
            var planeLine2d = GeomOperation.ConvertTo2D(cutter.Region.Outline, cutter.LCS);

            // A non-negative status is the index of the outline segment to use for the line; a
            // negative status means no segment was found.
            var intersectionStatus = ModelPlaneBeamStructureLine(cutTarget, cutter, planeLine2d);
            // Segment i runs from the end of segment i-1 to its own end, or from the outline start
            // when i is 0. For example, status 2 uses the end of segment 1 and the end of segment
            // 2. Points return to global coordinates at z = 0 of the cutter's system.
            if (intersectionStatus >= 0)
            {
                // create segmentation line based on used intersection of used plates structural lines
                IdaComPoint2D origPoint = (intersectionStatus == 0) ?
                    planeLine2d.StartPoint : planeLine2d.Segments[intersectionStatus - 1].EndPoint;
                IdaComPoint2D nextPoint = planeLine2d.Segments[intersectionStatus].EndPoint;

                var lineOrigPoint = cutter.LCS.TransformToGCS(new Point3D(origPoint.X, origPoint.Y, 0d));
                var lineNextPoint = cutter.LCS.TransformToGCS(new Point3D(nextPoint.X, nextPoint.Y, 0d));
                line.Add(new GALVENO.Geometry3D.Line3D(lineOrigPoint, lineNextPoint));
            }
            else
            {
                // create segmentation line based on angle of plate structural lines
                var beamStruturaLine = GeomOperation.VectorProduct(cutTarget.LocalSystem.AxisX, cutter.LCS.AxisZ);
                // The cross product of the beam axis and the plate normal lies in the plate plane,
                // across the beam. It is then expressed in the plate's local 2D axes.
                var V = beamStruturaLine.Normalize;
                var localV = cutter.LCS.TransformToLCS(V);
                beamVector = new Vector(localV.X, localV.Y);

                // AngleBetween returns degrees between -180 and 180; adding 360 to negative values
                // maps them into 0..360, so -30 becomes 330.
                var angle = Vector.AngleBetween(new Vector(1, 0), beamVector);
                if (angle < 0)
                    angle = angle + 360;

                var bounds = planeLine2d.GetBounds();

                Point origPoint, nextPoint;
                // If the direction is within 45 degrees of the local x axis either way (e.g. 30 or
                // 200), the line joins the midpoints of the top and bottom edges of the outline
                // bounds. Otherwise (e.g. 100) it joins the midpoints of the left and right edges.
                // Either way it passes through the centre of the bounds.
                if (angle <= 45 || angle >= 315 || (angle >= 135 && angle <= 225))
                {
                    origPoint = bounds.TopLeft + (bounds.TopRight - bounds.TopLeft) / 2d;
                    nextPoint = bounds.BottomLeft + (bounds.BottomRight - bounds.BottomLeft) / 2d;
                }
                else
                {
                    origPoint = bounds.TopLeft + (bounds.BottomLeft - bounds.TopLeft) / 2d;
                    nextPoint = bounds.TopRight + (bounds.BottomRight - bounds.TopRight) / 2d;
                }

                var lineOrigPoint = cutter.LCS.TransformToGCS(new Point3D(origPoint.X, origPoint.Y, 0d));
                var lineNextPoint = cutter.LCS.TransformToGCS(new Point3D(nextPoint.X, nextPoint.Y, 0d));
                line.Add(new GALVENO.Geometry3D.Line3D(lineOrigPoint, lineNextPoint));
            }

            #endregion

            // The cutter plate together with the segmentation line forms the tool passed to
            // CutPlates for the plates still left.
            CutOutline cutterParamForBeam = new CutOutline(cutter, line);

            CutPlates(model, context, cutTarget, allPlates, cutterParamForBeam, param.Position, param.WeldData, param.WeldData2, AngleTolerance);

            ApplyCut(model, cutTarget);
        }

        /// <summary>
        /// Cuts one target plate with the cutter plate through CutPlateCommand at the requested
        /// position. When no new beam is given, the cut target is used as the new beam.
        /// </summary>
        private static void CutPlateWithPlate(IScriptExecutionContext context, IPlate cutTargetPlate, IPlate cutter, 
            IConnectionModel model, ICutBeamByBeamParam param, IConnectedBeam cutTarget)
        {                     
            CutPlateParam cutPlateParam = new CutPlateParam();
            cutPlateParam.CutPart = cutTargetPlate;
            cutPlateParam.Line = cutter;
            cutPlateParam.Position = param.Position;
            cutPlateParam.NewBeam = param.NewBeam ?? cutTarget;

            var originalBeam = param.OriginalBeam as IConnectedBeam;
            // If the original beam is solid, given either directly or as the owner of a plate,
            // both welds are set to Undefined instead of taking the requested weld data.
            bool isSolid = originalBeam != null && originalBeam.BeamType == BeamType.Solid;
            if (!isSolid)
            {
                var ownerBeam = (param.OriginalBeam as IPlate)?.Owner as IConnectedBeam;
                isSolid = ownerBeam != null && ownerBeam.BeamType == BeamType.Solid;
            }

            if (isSolid)
            {
                WeldDataParam weldDataPar1 = new WeldDataParam();
                weldDataPar1.WeldTypeCode = WeldTypeCode.Undefined;
                cutPlateParam.WeldData = weldDataPar1;
                WeldDataParam weldDataPar2 = new WeldDataParam();
                weldDataPar2.WeldTypeCode = WeldTypeCode.Undefined;
                cutPlateParam.WeldData2 = weldDataPar2;
            }
            else
            {
                cutPlateParam.WeldData = param.WeldData;
                cutPlateParam.WeldData2 = param.WeldData2;
            }

            CutPlateCommand.Execute(context, model, cutPlateParam, cutTarget);
        }

    }
}
