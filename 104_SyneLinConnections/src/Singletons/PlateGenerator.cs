/*
 * Builds connecting plates for a connected beam from a source plate that sits against a base
 * plate. BuildConnectionPlates first derives a thickness, a shift vector and a shifted copy of the
 * source outline. If GetConnectedPlates finds no partner plates, it returns a single plate whose
 * outline ExtendPolyline may lengthen. Otherwise it clips a two-point cut polygon against offset
 * partner polygons and builds one plate per kept polygon. CreatePlate gives each new plate the
 * same setup, and the outline, transform and firstSegment index computed early are shared by every
 * later step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClipperLib;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using Media3D = System.Windows.Media.Media3D;

namespace Singletons
{
    internal static class PlateGenerator
    {
        /// <summary>
        /// Cross-section type compared against in GetConnectedPlates to choose between the
        /// bolted-type filter and the weld search.
        /// </summary>
        private const GALVENO.StructModel.Libraries.CrossSection.CrossSectionType SpecialCrossSectionType = (GALVENO.StructModel.Libraries.CrossSection.CrossSectionType)4;

        internal static IList<IPlate> BuildConnectionPlates(IScriptExecutionContext context, IConnectionModel model, IConnectedBeam beam, IPlate basePlate, IPlate sourcePlate, double thickness, double offset, double startExtension, double endExtension)
        {
            // The same 1e-9 DoubleComparer test is reused below for the extensions. When it holds,
            // the thickness is replaced by the CalmKettle value of the source plate.
            if (DoubleComparer.Invoke(thickness, 1e-9))
            {
                thickness = CalmKettle.Call(sourcePlate);
            }

            // The shift is built from the base plate's geometry and the source plate's geometry.
            // It is then rescaled to half the summed source and new thicknesses plus the base
            // plate's CalmKettle value. Because of this, the new plate's outline is moved off the
            // base plate by a distance that depends on all three thicknesses.
            Media3D.Vector3D shift = SingletonHolder0839.Invoke(
                StaticSelfHolder120.Invoke(
                    PlateGeometryProvider.Call(basePlate),
                    Sentinel090.Call(PlateGeometryProvider.Call(sourcePlate)),
                    SingletonHolder10910.Call(PlateGeometryProvider.Call(sourcePlate))),
                Sentinel090.Call(PlateGeometryProvider.Call(sourcePlate)));
            SingletonHolder0217.Invoke(ref shift);
            shift = Holder044.Invoke(shift, (CalmKettle.Call(sourcePlate) + thickness) / 2d + CalmKettle.Call(basePlate));

            // The transform is taken from the source plate and then applied to the shift, so the
            // shift matches the frame in which the outline copy is moved.
            Matrix44 transform = CalmCradle.Invoke(SingletonHolder1265.Call(sourcePlate));
            VectorTransformer.Invoke(StaticHolder014.Call(transform), ref shift);

            // A copy of the source outline is moved rather than the source plate's own outline,
            // and the plates built later receive this copy.
            PolyLine3D outline = SingletonHolder0805.Invoke(InstanceHolder0228.Call(InstanceHolder1108.Call(sourcePlate)));
            InstanceHolder00910.Invoke(outline, shift);

            IList<IPlate> connectedPlates = GetConnectedPlates(beam, basePlate);
            // With no partner plate there is nothing to clip against, so one plate covers the
            // whole shifted outline. The transform is offset by the shift before it is assigned to
            // the plate.
            if (InstanceHolder11610.Call(connectedPlates) == 0)
            {
                //no connected plate, no bolted connection or plate not welded
                IPlate singlePlate = CreatePlate(context, model, sourcePlate, thickness);
                SingletonHolder11410.Call(transform, InstanceHolder0296.Invoke(StaticHolder014.Call(transform), VectorCloner.Invoke(shift)));
                Holder1282.Call(singlePlate, transform);
                InstanceHolder02810.Call(InstanceHolder1108.Call(singlePlate), outline);

                ExtendPolyline(transform, outline, offset, endExtension, startExtension);

                return new IPlate[] { singlePlate };
            }

            // The partner plates' polygons are offset by the offset value with mitred corners as
            // closed polygons. The results serve as the clip set.
            IList<IPolygon2D> platePolygons = ConnectedBeamTools.GetPlatePolygons(beam, connectedPlates, true);
            IEnumerable<IPolyLine2D> clipPolylines = SingletonHolder0838.Invoke(InstanceHolder10211.Invoke(5d, 1e8, false), platePolygons, offset, JoinType.jtMiter, EndType.etClosedPolygon, 0d, 5d);

            // The cut polygon receives exactly two points, one for each of outline segments
            // firstSegment and firstSegment + 2. So it is effectively a line across the outline,
            // in the beam's plane coordinates.
            Polygon2D cutPolygon = SingletonHolder0626.Invoke(2);
            Plane3D beamPlane = SingletonHolder1112.Invoke(default(Media3D.Point3D), InstanceHolder0776.Call(beam).Direction);
            int firstSegment = 0;
            Media3D.Point3D intersection = Holder85.Invoke(beamPlane, SegmentAccessor.Call(outline, firstSegment) as LineSegment3D);
            // If the first segment yields an intersection that SharedHolder111 rejects, segment 1
            // is used instead. firstSegment then shifts every later index by one: for example,
            // firstSegment = 1 makes the second cut point come from segment 3.
            if (SharedHolder111.Invoke(intersection))
            {
                firstSegment++;
                intersection = Holder85.Invoke(beamPlane, SegmentAccessor.Call(outline, firstSegment) as LineSegment3D);
            }

            intersection = PlaneProjector.Call(InstanceHolder08410.Call(beam), intersection);
            PolygonPointAdder.Call(cutPolygon, new System.Windows.Point(SingletonHolder13610.Invoke(ref intersection), SingletonHolder01810.Invoke(ref intersection)));

            intersection = Holder85.Invoke(beamPlane, SegmentAccessor.Call(outline, firstSegment + 2) as LineSegment3D);
            intersection = PlaneProjector.Call(InstanceHolder08410.Call(beam), intersection);
            PolygonPointAdder.Call(cutPolygon, new System.Windows.Point(SingletonHolder13610.Invoke(ref intersection), SingletonHolder01810.Invoke(ref intersection)));

            // The cut line is the subject and the offset partner polygons are the clip. The pieces
            // returned by LunarCradle become the candidate plate shapes.
            ClipperController clipper = NettleBrewer.Invoke(5d, 1e8, false);
            StaticSelfHolder071.Call(clipper, cutPolygon, PolyType.ptSubject);
            InstanceHolder0925.Call(clipper, clipPolylines, PolyType.ptClip);
            IEnumerable<IPolygon2D> polygons = LunarCradle.Call(clipper);

            // For more than two pieces, each piece adds two candidates: the distances from its
            // first point and from its last point to the cut polygon's first point. Only the
            // pieces owning the smallest and the largest key are kept. Distinct then leaves one
            // piece when both come from the same polygon.
            if (GALVENO.Extension.HasMoreThanItems(polygons, 2))
            {
                List<Tuple<double, IPolygon2D>> candidates = Sentinel065.Invoke();

                foreach (IPolygon2D polygon in polygons)
                {
                    System.Windows.Vector distance = FrameBuffer.Invoke(PolygonPointAccessor.Call(polygon, 0), StaticSelfHolder067.Call(cutPolygon, 0));
                    double length = SingletonHolder09510.Invoke(ref distance);
                    InstanceHolder0372.Call(candidates, Tuple.Create(length, polygon));

                    distance = FrameBuffer.Invoke(((IEnumerable<System.Windows.Point>)polygon).Last(), StaticSelfHolder067.Call(cutPolygon, 0));
                    length = SingletonHolder09510.Invoke(ref distance);
                    InstanceHolder0372.Call(candidates, Tuple.Create(length, polygon));
                }

                GALVENO.Extension.MinMaxByOrDefault(candidates, candidate => InstanceHolder1422.Call(candidate), out var nearest, out var farthest);

                polygons = new IPolygon2D[] { SingletonHolder0347.Call(nearest), SingletonHolder0347.Call(farthest) }.Distinct();
            }

            // Extensions are applied to a copy passed through InstanceHolder06511. The result is
            // copied back through PolyLineWriter, so the outline ends in the same frame it started
            // in.
            if (!DoubleComparer.Invoke(startExtension, 1e-9)
                || !DoubleComparer.Invoke(endExtension, 1e-9))
            {
                PolyLine3D extendedOutline = SingletonHolder0805.Invoke(outline);
                InstanceHolder06511.Invoke(transform, extendedOutline);

                // The unit direction of the first segment drives both ends. A start extension
                // moves the relevant end points by +startExtension along it, and an end extension
                // moves the others by -endExtension. Only segments firstSegment and firstSegment +
                // 2 are edited.
                Vector3D segmentDirection = SingletonHolder113.Invoke(InstanceHolder1128.Call(SegmentAccessor.Call(extendedOutline, firstSegment)), AmberDial.Call(SegmentAccessor.Call(extendedOutline, firstSegment)));
                Vector3D unitDirection = SingletonHolder1165.Invoke(ref segmentDirection);

                if (!DoubleComparer.Invoke(startExtension, 1e-9))
                {
                    SharedHolder031.Invoke(AmberDial.Call(SegmentAccessor.Call(extendedOutline, firstSegment)), Holder108.Invoke(unitDirection, startExtension));
                    SharedHolder031.Invoke(InstanceHolder1128.Call(SegmentAccessor.Call(extendedOutline, firstSegment + 2)), Holder108.Invoke(unitDirection, startExtension));
                }
                if (!DoubleComparer.Invoke(endExtension, 1e-9))
                {
                    SharedHolder031.Invoke(InstanceHolder1128.Call(SegmentAccessor.Call(extendedOutline, firstSegment)), Holder108.Invoke(unitDirection, -endExtension));
                    SharedHolder031.Invoke(AmberDial.Call(SegmentAccessor.Call(extendedOutline, firstSegment + 2)), Holder108.Invoke(unitDirection, -endExtension));
                }

                outline = SingletonHolder0805.Invoke(extendedOutline);
                PolyLineWriter.Invoke(transform, outline);
            }

            List<IPlate> plates = SingletonHolder0957.Invoke();

            // Each kept 2D piece is lifted to 3D in the beam's frame with a zero first coordinate.
            // Each contour then produces exactly one plate.
            IEnumerable<IPolyLine3D> contours = polygons.Select(polygon => GeometryTools.ConvertTo3D(polygon, (x, y) => Sentinel012.Invoke(0d, x, y), InstanceHolder08410.Call(beam)));
            foreach (IPolyLine3D contour in contours)
            {
                // The contour's first segment gives both the edge vector and the cut plane.
                // Outline segments firstSegment + 1 and, depending on firstSegment, 3 or 0 are
                // intersected with that plane. With firstSegment = 0 the plane meets segments 1
                // and 3; with firstSegment = 1 it meets segments 2 and 0. These indices assume a
                // four-segment outline.
                Vector3D edge = SingletonHolder113.Invoke(InstanceHolder1128.Call(StaticHolder039.Call(contour, 0)), AmberDial.Call(StaticHolder039.Call(contour, 0)));
                Plane3D cutPlane = SingletonHolder1112.Invoke(Slot036.Invoke(AmberDial.Call(StaticHolder039.Call(contour, 0))), StaticHolder105.Invoke(edge));

                IPoint3D firstPoint = InstanceHolder1168.Invoke(Holder85.Invoke(cutPlane, SegmentAccessor.Call(outline, firstSegment + 1) as ILineSegment3D));
                IPoint3D secondPoint = InstanceHolder1168.Invoke(Holder85.Invoke(cutPlane, SegmentAccessor.Call(outline, firstSegment > 0 ? 0 : 3) as ILineSegment3D));

                PolyLine3D plateOutline = InstanceHolder0894.Invoke();
                // The plate outline runs from secondPoint to firstPoint, then along edge, then
                // back parallel, before LoneSlot acts on it. This makes a quadrilateral spanned by
                // the two cut points and the edge vector.
                SingletonHolder0738.Call(plateOutline, NimbusRelay.Invoke(secondPoint, firstPoint));
                SingletonHolder0738.Call(plateOutline, NimbusRelay.Invoke(firstPoint, InstanceHolder0296.Invoke(firstPoint, edge)));
                SingletonHolder0738.Call(plateOutline, NimbusRelay.Invoke(InstanceHolder0296.Invoke(firstPoint, edge), InstanceHolder0296.Invoke(secondPoint, edge)));
                LoneSlot.Call(plateOutline);

                IPlate plate = CreatePlate(context, model, sourcePlate, thickness);
                // The transform copy is anchored at secondPoint so the outline's points are placed
                // relative to it. A second transform from the source plate, moved to the computed
                // origin, is assigned afterwards and replaces this one on the plate.
                Matrix44 plateTransform = Slot013.Invoke(transform);
                SingletonHolder11410.Call(plateTransform, secondPoint);
                Holder1282.Call(plate, plateTransform);
                InstanceHolder02810.Call(InstanceHolder1108.Call(plate), plateOutline);

                Media3D.Point3D origin = StaticSelfHolder120.Invoke(
                    PlateGeometryProvider.Call(plate),
                    Slot036.Invoke(Holder49.Call(SingletonHolder1265.Call(sourcePlate))),
                    StaticHolder105.Invoke(EmptyMarker.Call(SingletonHolder1265.Call(sourcePlate))));

                Matrix44 originTransform = CalmCradle.Invoke(SingletonHolder1265.Call(sourcePlate));
                SingletonHolder11410.Call(originTransform, InstanceHolder1168.Invoke(origin));
                Holder1282.Call(plate, originTransform);

                InstanceHolder0878.Call(plates, plate);
            }

            return plates;
        }

        /// <summary>
        /// Parameter names here are startExtension then endExtension, while the single-plate call
        /// passes endExtension in the first of those slots.
        /// </summary>
        private static void ExtendPolyline(IMatrix44 transform, PolyLine3D polyline, double offset, double startExtension, double endExtension)
        {
            // Only four-segment polylines are handled; any other count leaves the polyline
            // unchanged.
            if (SegmentCounter.Call(polyline) == 4)
            {
                PolyLine3D localPolyline = SingletonHolder0805.Invoke(polyline);
                InstanceHolder06511.Invoke(transform, localPolyline);

                // Segments are tested on a transformed copy against a value taken from the
                // transform with a 1e-10 tolerance. Among the segments that pass, the one with the
                // largest negated AmberDial value is selected. If none pass, the default index -1
                // makes the method do nothing.
                IEnumerable<Duo<int, bool>> segments = InstanceHolder0392.Call(localPolyline).Select((segment, index) =>
                    new Duo<int, bool>(index, SingletonHolder0382.Invoke(
                        SingletonHolder113.Invoke(InstanceHolder1128.Call(segment), AmberDial.Call(segment)),
                        InstanceHolder039.Call(transform),
                        1e-10)));

                Duo<int, bool> selected = GALVENO.Extension.MaxByOrDefault(
                    segments.Where(item => StaticHolder022.Call(item)).DefaultIfEmpty(new Duo<int, bool>(-1, false)),
                    item => BlankHandle.Call(item) < 0 ? double.NegativeInfinity : DoubleNegate.Call(AmberDial.Call(SegmentAccessor.Call(localPolyline, BlankHandle.Call(item)))));

                if (BlankHandle.Call(selected) >= 0)
                {
                    // Starting from the selected segment, the four segments get offset,
                    // startExtension, offset and endExtension. Indices wrap, so a selection of 2
                    // visits segments 2, 3, 0 and 1.
                    var extensions = new (int Index, double Length)[]
                    {
                        (BlankHandle.Call(selected), offset),
                        (BlankHandle.Call(selected) + 1, startExtension),
                        (BlankHandle.Call(selected) + 2, offset),
                        (BlankHandle.Call(selected) + 3, endExtension)
                    };

                    foreach (var extension in extensions)
                    {
                        if (!DoubleComparer.Invoke(extension.Length, 1e-9))
                        {
                            int index = extension.Index;
                            // Wrapping keeps index + 1 through index + 3 within the four segments.
                            // The next segment likewise wraps from 3 to 0.
                            if (index >= SegmentCounter.Call(polyline))
                            {
                                index -= SegmentCounter.Call(polyline);
                            }

                            ISegment3D segment = SegmentAccessor.Call(polyline, index);
                            int nextIndex = index + 1;
                            if (nextIndex == SegmentCounter.Call(polyline))
                            {
                                nextIndex = 0;
                            }

                            ISegment3D nextSegment = SegmentAccessor.Call(polyline, nextIndex);
                            // Both end points of a segment move by the same vector along the next
                            // segment's unit direction. The segment is translated, not stretched,
                            // and because points are shared its neighbours lengthen to follow.
                            // Edits go to the passed polyline, not the copy used for the
                            // selection.
                            Vector3D direction = SingletonHolder113.Invoke(InstanceHolder1128.Call(nextSegment), AmberDial.Call(nextSegment));
                            Vector3D move = Holder108.Invoke(SingletonHolder1165.Invoke(ref direction), extension.Length);
                            SharedHolder031.Invoke(AmberDial.Call(segment), move);
                            SharedHolder031.Invoke(InstanceHolder1128.Call(segment), move);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every new plate is created through the model's plate collection, gets two values copied
        /// from the source plate, is marked as ConnectingPlate and is given the supplied thickness.
        /// </summary>
        private static IPlate CreatePlate(IScriptExecutionContext context, IConnectionModel model, IPlate sourcePlate, double thickness)
        {
            IPlate plate = PlateFactory.Call(PlateCollectionAccessor.Call(model), context);
            InstanceHolder0145.Call(plate, SingletonHolder1307.Call(sourcePlate));
            SingletonHolder0507.Call(plate, SingletonHolder0659.Call(sourcePlate));
            StaticSelfHolder111.Call(plate, ConnectionPartType.ConnectingPlate);
            StaticSelfHolder117.Call(plate, thickness);
            return plate;
        }

        private static IList<IPlate> GetConnectedPlates(IConnectedBeam beam, IPlate plate)
        {
            List<IPlate> plates = SingletonHolder0957.Invoke();
            // For the special cross-section, partners are the beam's plates whose part type is
            // opposite to the given plate's. A bolted plate gets the non-bolted plates, and any
            // other plate gets the bolted ones.
            if (SingletonHolder0758.Call(SingletonHolder0087.Call(beam)) == SpecialCrossSectionType)
            {
                IEnumerable<IPlate> beamPlates = (IEnumerable<IPlate>)InstanceHolder0175.Call(StaticSelfHolder112.Call(beam));
                if (SingletonHolder0224.Call(plate) == ConnectionPartType.Bolted)
                {
                    RangeAdder.Call(plates, beamPlates.Where(candidate => SingletonHolder0224.Call(candidate) != ConnectionPartType.Bolted));
                }
                else
                {
                    RangeAdder.Call(plates, beamPlates.Where(candidate => SingletonHolder0224.Call(candidate) == ConnectionPartType.Bolted));
                }
            }
            else
            {
                // Otherwise each weld of the beam is checked by reference on both of its parts.
                // When either part is the given plate, the other part is collected if it is a
                // plate. No de-duplication is done, so a plate reached by several welds is added
                // once per weld.
                foreach (IWeld weld in WeldCollectionAccessor.Call(SingletonHolder13.Call(beam)))
                {
                    if (ReferenceEquals(Holder029.Call(weld)[0], plate))
                    {
                        // The weld's other part is added only when it is a plate.
                        if (Holder029.Call(weld)[1] is IPlate secondPart)
                        {
                            InstanceHolder0878.Call(plates, secondPart);
                        }
                    }
                    else if (ReferenceEquals(Holder029.Call(weld)[1], plate))
                    {
                        if (Holder029.Call(weld)[0] is IPlate firstPart)
                        {
                            InstanceHolder0878.Call(plates, firstPart);
                        }
                    }
                }
            }

            return plates;
        }
    }
}
