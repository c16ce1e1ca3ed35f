/*
 * Builds one plate for a connected beam over one cross-section centre-line segment and links it
 * into the beam's data. Four corners are placed in beam-local coordinates from plateWidth and the
 * start and end (y, z) pairs, transformed by beamMatrix, and then used both for the plate's own
 * coordinate frame and for a closed four-edge outline added to the region's line. Depending on
 * supportAtStart and supportAtEnd, up to two supported edges that refer to the plate are appended
 * to the connected beam's edge list. Last, when platesBySegment is given, the plate is grouped
 * under its segment there.
 */
using System.Collections.Generic;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using Singletons;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
    public static partial class ConnectedBeamTools
    {

        /// <summary>
        /// Corners run from x = 0 to x = direction * plateWidth in beam coordinates, so the plate
        /// extends toward positive x unless direction turns negative; (startY, startZ) fixes the
        /// corners at the start end and (endY, endZ) those at the far end.
        /// </summary>
        private static void CreateBeamConnectionPlate(IBeamProperties
beamProperties, IConnectedBeam connectedBeam, IMaterial
material, Matrix44 beamMatrix, double
plateWidth, bool supportAtStart, bool
supportAtEnd, Dictionary<ICssCenterLineSegment, Plates> platesBySegment,
ICssCenterLineSegment segment, double startY,
double startZ, double endY, double endZ)
        {
            var direction = 1.0;
            // direction becomes -1 only when the check on the accessed beam property, called with
            // 1.0 and 1E-10, returns true and the properties are not TaperedBeamProperties;
            // tapered beams always keep +1.
            if (SingletonHolder1163.Call(BeamPropertyAccessor.Invoke(beamProperties), 1.0, 1E-10) && !(beamProperties is TaperedBeamProperties))
            {
                direction = -1.0;
            }

            var plate = SingletonHolder0463.Invoke(InstanceHolder0633.Invoke(connectedBeam), connectedBeam);
            StaticSelfHolder117.Invoke(plate, InstanceHolder02211.Invoke(segment));
            SingletonHolder0507.Invoke(plate, material);
            StaticSelfHolder111.Invoke(plate, InstanceHolder00713.Call(InstanceHolder0155.Invoke(segment)));
            var region25D = InstanceHolder1108.Invoke(plate);
            var connLine = InstanceHolder0228.Invoke(region25D);
            Point3D pointCorner = default, pointCorner2 = default, pointCorner3 = default, pointCorner4 = default;
            GALVENO.Geometry3D.Point3D selecFirst, selecSecond, selecThird, selecForth;
            // Corner labels swap with direction. With plateWidth 0.2 and direction +1: first (0,
            // start), second (0.2, start), third (0.2, end), fourth (0, end). With -1: second (0,
            // start), first (-0.2, start), fourth (-0.2, end), third (0, end). The four corners
            // still trace a closed loop first, second, third, fourth.
            if (direction < 0.0)
            {
                InstanceHolder05011.Call(ref pointCorner2, 0.0, startY, startZ);
                pointCorner2 = MatrixTransformer.Invoke(beamMatrix, pointCorner2);
                selecSecond = SingletonHolder0516.Call(ref pointCorner2);
                InstanceHolder05011.Call(ref pointCorner, direction * plateWidth, startY, startZ);
                pointCorner = MatrixTransformer.Invoke(beamMatrix, pointCorner);
                selecFirst = SingletonHolder0516.Call(ref pointCorner);
                InstanceHolder05011.Call(ref pointCorner4, direction * plateWidth, endY, endZ);
                pointCorner4 = MatrixTransformer.Invoke(beamMatrix, pointCorner4);
                selecForth = SingletonHolder0516.Call(ref pointCorner4);
                InstanceHolder05011.Call(ref pointCorner3, 0.0, endY, endZ);
                pointCorner3 = MatrixTransformer.Invoke(beamMatrix, pointCorner3);
                selecThird = SingletonHolder0516.Call(ref pointCorner3);
            }
            else
            {
                InstanceHolder05011.Call(ref pointCorner, 0.0, startY, startZ);
                pointCorner = MatrixTransformer.Invoke(beamMatrix, pointCorner);
                selecFirst = SingletonHolder0516.Call(ref pointCorner);
                InstanceHolder05011.Call(ref pointCorner2, direction * plateWidth, startY, startZ);
                pointCorner2 = MatrixTransformer.Invoke(beamMatrix, pointCorner2);
                selecSecond = SingletonHolder0516.Call(ref pointCorner2);
                InstanceHolder05011.Call(ref pointCorner3, direction * plateWidth, endY, endZ);
                pointCorner3 = MatrixTransformer.Invoke(beamMatrix, pointCorner3);
                selecThird = SingletonHolder0516.Call(ref pointCorner3);
                InstanceHolder05011.Call(ref pointCorner4, 0.0, endY, endZ);
                pointCorner4 = MatrixTransformer.Invoke(beamMatrix, pointCorner4);
                selecForth = SingletonHolder0516.Call(ref pointCorner4);
            }

            // In both branches selecCross is built from the two x = 0 corners, start and end, and
            // selecCross2 from the two start corners across the width. The plate axes therefore
            // keep the same meaning whichever way the corners were labelled.
            Vector3D selecCross, selecCross2;
            if (direction < 0.0)
            {
                selecCross = SingletonHolder0839.Call(pointCorner3, pointCorner2);
                selecCross2 = SingletonHolder0839.Call(pointCorner2, pointCorner);
            }
            else
            {
                selecCross = SingletonHolder0839.Call(pointCorner4, pointCorner);
                selecCross2 = SingletonHolder0839.Call(pointCorner2, pointCorner);
            }

            SingletonHolder0217.Call(ref selecCross);
            SingletonHolder0217.Call(ref selecCross2);
            // selecNormal comes from selecCross2 and selecCross in that order, after both went
            // through SingletonHolder0217, and it becomes the third axis of the plate frame below.
            var selecNormal = VectorCrossProduct.Call(selecCross2, selecCross);
            var flag = VectorZeroChecker.Call(selecNormal);
            SingletonHolder0217.Call(ref selecNormal);

            // The frame origin is the component-wise average of selecFirst and selecForth, the
            // midpoint of the side joining them. For example, first (0, 0, 0) and fourth (0, 4, 0)
            // give (0, 2, 0). The axes are copies of selecCross2, selecCross and selecNormal.
            var matrix44ForPlate = SingletonHolder0305.Call(InstanceHolder0096.Call(new Point3D(0.5 * (Holder039.Invoke(selecForth) + Holder039.Invoke(selecFirst)), 0.5 * (CanvasScaler.Invoke(selecForth) + CanvasScaler.Invoke(selecFirst)), 0.5 * (PointZAccessor.Invoke(selecForth) + PointZAccessor.Invoke(selecFirst)))), VectorCloner.Call(selecCross2), VectorCloner.Call(selecCross), VectorCloner.Call(selecNormal));
            Holder1282.Invoke(plate, matrix44ForPlate);

            // Each of these three calls passes a value read from the plate's SingletonHolder1265
            // part into the region's StaticHolder101 part.
            SingletonHolder0495.Invoke(StaticHolder101.Invoke(region25D), InstanceHolder039.Invoke(SingletonHolder1265.Invoke(plate)));
            InstanceHolder1095.Invoke(StaticHolder101.Invoke(region25D), SingletonHolder11211.Invoke(SingletonHolder1265.Invoke(plate)));
            InstanceHolder1237.Invoke(StaticHolder101.Invoke(region25D), EmptyMarker.Invoke(SingletonHolder1265.Invoke(plate)));

            // configuring of contact
            var beamEdge = NimbusRelay.Call(selecForth, selecFirst);
            // The four edges go in as fourth→first, first→second, second→third, third→fourth, a
            // closed loop. beamEdge joins the x = 0 corners when direction is +1 and the x =
            // -plateWidth corners when it is -1; beamEdge2 is the opposite side.
            SingletonHolder0452.Invoke(connLine, beamEdge);
            SingletonHolder0452.Invoke(connLine, NimbusRelay.Call(selecFirst, selecSecond));

            var beamEdge2 = NimbusRelay.Call(selecSecond, selecThird);
            SingletonHolder0452.Invoke(connLine, beamEdge2);
            SingletonHolder0452.Invoke(connLine, NimbusRelay.Call(selecThird, selecForth));

            // In both branches the start support uses the x = 0 side and SharedHolder011 with 0.0,
            // and the end support uses the far side with 1.0. Only the value passed to
            // InstanceHolder0605 flips, 0.0/1.0 for direction +1 and 1.0/0.0 for -1, so it tracks
            // the edge picked rather than start or end.
            if (direction < 0.0)
            {
                if (supportAtStart)
                {
                    // Each flag adds its own new edge, so with both flags set the connected beam's
                    // list grows by two entries.
                    IList<SupportedEdge> objectEdges = SingletonHolder0014.Invoke(connectedBeam);
                    SupportedEdge supportedEdge = Sentinel141.Call();
                    InstanceHolder0605.Invoke(supportedEdge, 1.0);
                    InstanceHolder103.Invoke(supportedEdge, plate);
                    InstanceHolder12212.Invoke(supportedEdge, beamEdge2);
                    InstanceHolder0504.Invoke(supportedEdge, SharedHolder011.Call(0.0, SingletonHolder034.Invoke(beamProperties), SingletonHolder0039.Invoke(beamProperties)));
                    SingletonHolder1263.Invoke(objectEdges, supportedEdge);
                }

                if (supportAtEnd)
                {
                    IList<SupportedEdge> objectEdges = SingletonHolder0014.Invoke(connectedBeam);
                    SupportedEdge supportedEdge = Sentinel141.Call();
                    InstanceHolder0605.Invoke(supportedEdge, 0.0);
                    InstanceHolder103.Invoke(supportedEdge, plate);
                    InstanceHolder12212.Invoke(supportedEdge, beamEdge);
                    InstanceHolder0504.Invoke(supportedEdge, SharedHolder011.Call(1.0, SingletonHolder034.Invoke(beamProperties), SingletonHolder0039.Invoke(beamProperties)));
                    SingletonHolder1263.Invoke(objectEdges, supportedEdge);
                }
            }
            else
            {
                if (supportAtStart)
                {
                    IList<SupportedEdge> objectEdges = SingletonHolder0014.Invoke(connectedBeam);
                    SupportedEdge supportedEdge = Sentinel141.Call();
                    InstanceHolder0605.Invoke(supportedEdge, 0.0);
                    InstanceHolder103.Invoke(supportedEdge, plate);
                    InstanceHolder12212.Invoke(supportedEdge, beamEdge);
                    InstanceHolder0504.Invoke(supportedEdge, SharedHolder011.Call(0.0, SingletonHolder034.Invoke(beamProperties), SingletonHolder0039.Invoke(beamProperties)));
                    SingletonHolder1263.Invoke(objectEdges, supportedEdge);
                }

                if (supportAtEnd)
                {
                    IList<SupportedEdge> objectEdges = SingletonHolder0014.Invoke(connectedBeam);
                    SupportedEdge supportedEdge = Sentinel141.Call();
                    InstanceHolder0605.Invoke(supportedEdge, 1.0);
                    InstanceHolder103.Invoke(supportedEdge, plate);
                    InstanceHolder12212.Invoke(supportedEdge, beamEdge2);
                    InstanceHolder0504.Invoke(supportedEdge, SharedHolder011.Call(1.0, SingletonHolder034.Invoke(beamProperties), SingletonHolder0039.Invoke(beamProperties)));
                    SingletonHolder1263.Invoke(objectEdges, supportedEdge);
                }
            }

            Plates objectPlates = default;

            // With a null dictionary the plate is still fully built and its supported edges stay
            // registered; it is just not grouped by segment.
            if (platesBySegment != null)
            {
                // When the segment already has a Plates entry, the plate is appended to it and the
                // method returns early, so a second Plates is never created for the same segment.
                if (SingletonHolder0676.Invoke(platesBySegment, segment, ref objectPlates))
                {
                    InstanceHolder0878.Invoke(objectPlates, plate);
                    return;
                }

                // Otherwise a fresh Plates is created holding just this plate and stored under the
                // segment, so later plates for that segment take the early-return path above.
                Plates plates = InstanceHolder1186.Call();
                InstanceHolder0878.Invoke(plates, plate);

                PlateDictionaryAdder.Invoke(platesBySegment, segment, plates);
            }
        }
    }
}
