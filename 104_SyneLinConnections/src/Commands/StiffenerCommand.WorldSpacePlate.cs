/*
 * Builds a stiffener plate for a connection in global coordinates, along with a weld path that
 * follows the connected beam through the plate. The shape code taken from the context picks the
 * outline. A rectangle or a circle is drawn here from the context dimensions, mapped through the
 * wcsTransform matrix, while an owner-defined shape is handed to CreateStiffenerPlate. After the
 * outline, the connected beam's uncoiled segments are walked in order to build one polyline of
 * line segments. For each segment an IWeld with its own weld geometry is attached to the
 * stiffener, unless the weld type is WeldNotExists, and the collected polyline is finally handed
 * to the plate's region.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Singletons;

namespace SyneLin.Connections.Commands
{
    /// <summary>
    /// Creates stiffeners
    /// </summary>
    public sealed partial class StiffenerCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Returns the new stiffener plate. It throws when the connected beam's bounds width is at
        /// least the stiffener's size, and when the shape is not rectangle, circle or owner shape.
        /// wcsTransform maps the stiffener's local plane, centred on its origin, into global
        /// coordinates.
        /// </summary>
        internal static IPlate BuildStiffenerPlate(Matrix44 wcsTransform, StiffenerContext context)
        {
            // Holds the stiffener size that the beam width is checked against below; it stays 0
            // for shapes that set nothing here.
            double connectedBeamDepth = 0;
            if (SingletonHolder04810.Invoke(InstanceHolder02511.Invoke(context)) == PlateShapeCode.Rectangular)
            {
                // For a rectangle the size is derived by InstanceHolder036 from the Y and X planar
                // dimensions, the same two values used for the corners further down.
                connectedBeamDepth = InstanceHolder036.InvokeStatic(SingletonHolder07110.Invoke(InstanceHolder02511.Invoke(context)), SingletonHolder1079.Invoke(InstanceHolder02511.Invoke(context)));
            }
            else if (SingletonHolder04810.Invoke(InstanceHolder02511.Invoke(context)) == PlateShapeCode.Circle)
            {
                // For a circle the size is the diameter.
                connectedBeamDepth = SingletonHolder0363.Invoke(InstanceHolder02511.Invoke(context));
            }
            else if (SingletonHolder04810.Invoke(InstanceHolder02511.Invoke(context)) == PlateShapeCode.OwnerShape)
            {
                // Owner-defined shapes skip the size check and every outline and weld step in this
                // method; the whole plate comes from CreateStiffenerPlate.
                return CreateStiffenerPlate(wcsTransform, context);
            }

            IConnectedBeam connectedBeam = BeamAccessor.Invoke(context);

            // check if StiffenerOnConnectedBeam
            if (GetBeamBoundsWidth(connectedBeam) >= connectedBeamDepth)
            {
                // The stiffener must be larger than the connected beam's bounds width, and equal
                // values also throw, so a beam 200 wide needs a size above 200.
                throw SingletonHolder0024.InvokeStatic(ChannelRouter.InvokeStatic());
            }

            //create plate in wcs
            IPlate stiffener = PlateFactory.Invoke(ConnectionWeldSource.Invoke(StaticSelfHolder064.Invoke(context)), InstanceHolder1368.Invoke(context));
            // The new plate receives the context's stiffener data, the Stiffener part type and the
            // transform before its region is read, so the outline below is written into a plate
            // that already carries these settings.
            InstanceHolder0145.Invoke(stiffener, InstanceHolder02511.Invoke(context));
            StaticSelfHolder111.Invoke(stiffener, ConnectionPartType.Stiffener);
            Holder1282.Invoke(stiffener, wcsTransform);
            StaticSelfHolder117.Invoke(stiffener, SingletonHolder009.Invoke(context));
            SingletonHolder0507.Invoke(stiffener, SingletonHolder1432.Invoke(context));

            IRegion3D regionGCS = InstanceHolder1108.Invoke(stiffener);

            IPolyLine3D polylineGCS = InstanceHolder0228.Invoke(regionGCS);
            if (SingletonHolder04810.Invoke(InstanceHolder02511.Invoke(context)) == PlateShapeCode.Rectangular)
            {
                double planarDimensionX = SingletonHolder1079.Invoke(InstanceHolder02511.Invoke(context));
                double planarDimensionY = SingletonHolder07110.Invoke(InstanceHolder02511.Invoke(context));
                // Corners are laid out counter-clockwise around the local origin in the plane z =
                // 0 and then mapped to global coordinates. For X = 200 and Y = 100 they are
                // (-100,-50), (100,-50), (100,50) and (-100,50), and the fourth line closes back
                // on the first corner.
                IPoint3D start_PointGcs = StaticSelfHolder042.Invoke(wcsTransform, Sentinel012.InvokeStatic(-0.5 * planarDimensionX, -0.5 * planarDimensionY, 0));
                IPoint3D end_PointGcs = StaticSelfHolder042.Invoke(wcsTransform, Sentinel012.InvokeStatic(0.5 * planarDimensionX, -0.5 * planarDimensionY, 0));
                IPoint3D end1_PointGcs = StaticSelfHolder042.Invoke(wcsTransform, Sentinel012.InvokeStatic(0.5 * planarDimensionX, 0.5 * planarDimensionY, 0));
                IPoint3D end2_PointGcs = StaticSelfHolder042.Invoke(wcsTransform, Sentinel012.InvokeStatic(-0.5 * planarDimensionX, 0.5 * planarDimensionY, 0));

                SingletonHolder0452.Invoke(polylineGCS, NimbusRelay.InvokeStatic(start_PointGcs, end_PointGcs));
                SingletonHolder0452.Invoke(polylineGCS, NimbusRelay.InvokeStatic(end_PointGcs, end1_PointGcs));
                SingletonHolder0452.Invoke(polylineGCS, NimbusRelay.InvokeStatic(end1_PointGcs, end2_PointGcs));
                SingletonHolder0452.Invoke(polylineGCS, NimbusRelay.InvokeStatic(end2_PointGcs, start_PointGcs));
            }
            else if (SingletonHolder04810.Invoke(InstanceHolder02511.Invoke(context)) == PlateShapeCode.Circle)
            {
                double diameter = SingletonHolder0363.Invoke(InstanceHolder02511.Invoke(context));
                // The circle is split into two arcs through four points at half the diameter on
                // the local axes. For a diameter of 100, the first arc runs from (50,0) through
                // (0,50) to (-50,0), and the second returns through (0,-50) to (50,0).
                IPoint3D start_PointGCs = StaticSelfHolder042.Invoke(wcsTransform, Sentinel012.InvokeStatic(0.5 * diameter, 0, 0));
                IPoint3D middle_PointGCs = StaticSelfHolder042.Invoke(wcsTransform, Sentinel012.InvokeStatic(0, 0.5 * diameter, 0));
                IPoint3D end_PointGCs = StaticSelfHolder042.Invoke(wcsTransform, Sentinel012.InvokeStatic(-0.5 * diameter, 0, 0));
                IPoint3D middle1_PointGCs = StaticSelfHolder042.Invoke(wcsTransform, Sentinel012.InvokeStatic(0, -0.5 * diameter, 0));
                ArcSegment3D arcSegment = InstanceHolder0179.InvokeStatic(start_PointGCs, middle_PointGCs, end_PointGCs);
                ArcSegment3D arcSegment1 = InstanceHolder0179.InvokeStatic(end_PointGCs, middle1_PointGCs, start_PointGCs);
                SingletonHolder0452.Invoke(polylineGCS, arcSegment);
                SingletonHolder0452.Invoke(polylineGCS, arcSegment1);
            }
            else
            {
                // Only rectangle and circle reach this branch test, since owner shapes returned
                // earlier.
                throw InvalidOperationFactory.InvokeStatic(Strings.Inv024MethodIsNotImplemented);
            }


            // creation of weld going there
            PolyLine3D weldLine = InstanceHolder0894.InvokeStatic();
            // The weld path starts at the point InstanceHolder1128 gives for uncoiled segment 0.
            // The loop below takes AmberDial's point of each segment instead, so the first line
            // spans two different points of segment 0.
            IUncoiledSegment uncoiledSegment = Slot098.Invoke(InstanceHolder06912.Invoke(connectedBeam), 0);
            IPoint3D lastPoint_GCS = LedgerPoster.Invoke(wcsTransform, PointWrapper.InvokeStatic(InstanceHolder1128.Invoke(InstanceHolder1345.Invoke(uncoiledSegment))));

            // The point passes through LedgerPoster with the transform, then StaticSelfHolder108
            // with 0, then back through the same StaticSelfHolder042 mapping used for the outline
            // corners; every later path point takes these same steps.
            StaticSelfHolder108.Invoke(lastPoint_GCS, 0);
            lastPoint_GCS = StaticSelfHolder042.Invoke(wcsTransform, lastPoint_GCS);
            // The transform's origin, and the direction from it to the path point (passed by ref
            // to SingletonHolder0217), feed the start point computed from the segment's data.
            System.Windows.Media.Media3D.Point3D origin_sSCS = Slot036.InvokeStatic(StaticHolder014.Invoke(wcsTransform));
            System.Windows.Media.Media3D.Vector3D vectorToSWCS = SingletonHolder0839.InvokeStatic(Slot036.InvokeStatic(lastPoint_GCS), origin_sSCS);
            SingletonHolder0217.InvokeStatic(ref vectorToSWCS);

            System.Windows.Media.Media3D.Point3D startPoint = StaticSelfHolder120.InvokeStatic(SingletonHolder011.Invoke(EmptyHandle.Invoke(uncoiledSegment)), origin_sSCS, vectorToSWCS);

            // When DoubleComparer reports this context value as within 1e-9, the start point is
            // kept. Otherwise it is moved by a vector that InstanceHolder053 builds from that
            // value and the direction.
            if (!DoubleComparer.InvokeStatic(SingletonHolder0277.Invoke(InstanceHolder02511.Invoke(context)), 1e-9))
            {
                startPoint = PointOperations.InvokeStatic(startPoint, InstanceHolder053.InvokeStatic(SingletonHolder0277.Invoke(InstanceHolder02511.Invoke(context)), vectorToSWCS));
            }

            Sentinel129.InvokeStatic(startPoint, lastPoint_GCS);

            // From there we start with adding more segments to stiffener and creating stiffener weld
            for (int i = 0; i < SingletonHolder0337.Invoke(InstanceHolder06912.Invoke(connectedBeam)) - 1; i++)
            {
                // The loop runs count minus one times. With three uncoiled segments it handles
                // indices 0 and 1 and adds two lines, leaving index 2 for after the loop; with one
                // segment it does nothing.
                uncoiledSegment = Slot098.Invoke(InstanceHolder06912.Invoke(connectedBeam), i);
                IPoint3D point_GCS = LedgerPoster.Invoke(wcsTransform, PointWrapper.InvokeStatic(AmberDial.Invoke(InstanceHolder1345.Invoke(uncoiledSegment))));

                StaticSelfHolder108.Invoke(point_GCS, 0);
                point_GCS = StaticSelfHolder042.Invoke(wcsTransform, point_GCS);
                System.Windows.Media.Media3D.Vector3D vectorToPoint = SingletonHolder0839.InvokeStatic(Slot036.InvokeStatic(point_GCS), origin_sSCS);
                SingletonHolder0217.InvokeStatic(ref vectorToPoint);
                startPoint = StaticSelfHolder120.InvokeStatic(SingletonHolder011.Invoke(EmptyHandle.Invoke(uncoiledSegment)), origin_sSCS, vectorToPoint);

                if (!DoubleComparer.InvokeStatic(SingletonHolder0277.Invoke(InstanceHolder02511.Invoke(context)), 1e-9))
                {
                    startPoint = PointOperations.InvokeStatic(startPoint, InstanceHolder053.InvokeStatic(SingletonHolder0277.Invoke(InstanceHolder02511.Invoke(context)), vectorToPoint));
                }

                Sentinel129.InvokeStatic(startPoint, point_GCS);

                // Creating lines in polyline and stiffener weld from side to side
                LineSegment3D line = NimbusRelay.InvokeStatic(lastPoint_GCS, point_GCS);
                // The line is added to weldLine, and lastPoint_GCS advances, before the weld-type
                // check, so the path keeps growing even when no weld objects are made.
                SingletonHolder0738.Invoke(weldLine, line);
                lastPoint_GCS = point_GCS;
                if (SingletonHolder0219.Invoke(InstanceHolder0129.Invoke(InstanceHolder02511.Invoke(context))) == WeldTypeCode.WeldNotExists)
                {
                    continue;
                }

                // A weld is created for each segment in the loop only when a weld type exists, as
                // for the final weld at 143.
                IWeld weldPolyLine = WeldFactory.Invoke(ConnectionWeldSource.Invoke(StaticSelfHolder064.Invoke(context)), InstanceHolder1368.Invoke(context), EmptyHandle.Invoke(uncoiledSegment), stiffener, InstanceHolder0129.Invoke(InstanceHolder02511.Invoke(context)));
                // The weld direction runs from the start point to a point that StaticSelfHolder120
                // derives from the segment's plate geometry, the start point, and
                // SingletonHolder10910 of that geometry.
                System.Windows.Media.Media3D.Vector3D directionVector = SingletonHolder0839.InvokeStatic(StaticSelfHolder120.InvokeStatic(PlateGeometryProvider.Invoke(EmptyHandle.Invoke(uncoiledSegment)), startPoint, SingletonHolder10910.Invoke(PlateGeometryProvider.Invoke(EmptyHandle.Invoke(uncoiledSegment)))), startPoint);

                WeldGeometry weldForColor = InstanceHolder083.InvokeStatic();
                PolyLine3D polyline = InstanceHolder0894.InvokeStatic();
                SingletonHolder0738.Invoke(polyline, line);

                // A joined copy from SingletonHolder0805 is adjusted by InstanceHolder00910 using
                // the direction. The unadjusted single-line polyline is also given to the weld
                // geometry, and both reach the weld through Slot043.
                PolyLine3D joined_polyline = SingletonHolder0805.InvokeStatic(polyline);
                InstanceHolder00910.InvokeStatic(joined_polyline, directionVector);
                Holder69.Invoke(weldForColor, joined_polyline);
                WeldGeometryLinker.Invoke(weldForColor, polyline);
                Slot043.Invoke(weldPolyLine, weldForColor);
            }

            // LoneSlot runs on weldLine before its segment count is read, so the final check and
            // the last-line lookup see weldLine as it is after that call.
            LoneSlot.Invoke(weldLine);
            // The final-segment weld is only added when a weld type exists and the loop added a line.
            if (SingletonHolder0219.Invoke(InstanceHolder0129.Invoke(InstanceHolder02511.Invoke(context))) != WeldTypeCode.WeldNotExists && SegmentCountAccessor.Invoke(weldLine) > 0)
            {
                // The final weld belongs to the last uncoiled segment, index count minus one,
                // which the loop never reached.
                uncoiledSegment = Slot098.Invoke(InstanceHolder06912.Invoke(connectedBeam), SingletonHolder0337.Invoke(InstanceHolder06912.Invoke(connectedBeam)) - 1);
                IWeld weldPolyLine = WeldFactory.Invoke(ConnectionWeldSource.Invoke(StaticSelfHolder064.Invoke(context)), InstanceHolder1368.Invoke(context), EmptyHandle.Invoke(uncoiledSegment), stiffener, InstanceHolder0129.Invoke(InstanceHolder02511.Invoke(context)));
                // This weld reuses the last line in weldLine. Its AmberDial point becomes the
                // start point for the direction, instead of a start point computed from the
                // segment as in the loop.
                ILineSegment3D lineBackwardsSegment = SegmentIndexer.Invoke(weldLine, SegmentCountAccessor.Invoke(weldLine) - 1) as ILineSegment3D;
                startPoint = Slot036.InvokeStatic(AmberDial.Invoke(lineBackwardsSegment));
                System.Windows.Media.Media3D.Vector3D directionVectorBackwards = SingletonHolder0839.InvokeStatic(StaticSelfHolder120.InvokeStatic(PlateGeometryProvider.Invoke(EmptyHandle.Invoke(uncoiledSegment)), startPoint, SingletonHolder10910.Invoke(PlateGeometryProvider.Invoke(EmptyHandle.Invoke(uncoiledSegment)))), startPoint);

                WeldGeometry weldForColor = InstanceHolder083.InvokeStatic();

                PolyLine3D polyline_backwards = InstanceHolder0894.InvokeStatic();
                SingletonHolder0738.Invoke(polyline_backwards, lineBackwardsSegment);

                PolyLine3D joined_polyline_backwards = SingletonHolder0805.InvokeStatic(polyline_backwards);

                InstanceHolder00910.InvokeStatic(joined_polyline_backwards, directionVectorBackwards);

                Holder69.Invoke(weldForColor, joined_polyline_backwards);
                WeldGeometryLinker.Invoke(weldForColor, polyline_backwards);
                Slot043.Invoke(weldPolyLine, weldForColor);
            }

            // The assembled weldLine goes to the stiffener's region read earlier, after all welds
            // are attached.
            InstanceHolder075.Invoke(regionGCS, weldLine);

            return stiffener;
        }

    }
}
