/*
 * Trims every plate of a connected beam to one side of a cutting plane, welds the trimmed edges to
 * the cutting plate, records the cut on the beam and drops plates left wholly outside. ApplyCut
 * builds the cutting plane and a reference plane from the beam axis, then cuts each plate region
 * and keeps the part for which AreSegmentsWithinPlanes reports every edge end on the non-negative
 * side of both planes. When the plane comes from no plate and the beam does not span both sides of
 * it, the whole beam is passed to CutBeamByPlane instead. Plates to drop are gathered during the
 * loop and removed only after it.
 */
namespace SyneLin.Connections.Commands
{
    using System.Collections.Generic;
    using System.Linq;

    using PrideZa.Plugin;

    using SyneLin.Connections.Data;
    using SyneLin.Connections.Model;

    using GALVENO.Geometry3D;
    using System;

    /// <summary>
    /// Command used for cutting the plates of a beam by a plane.
    /// </summary>
    public partial class CutCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Cuts the plates of the beam by the plane and creates welds along the cut.
        /// </summary>
        /// <param name="ctx">Command execution context.</param>
        /// <param name="beamWeld">Weld data parameters of beam.</param>
        /// <param name="plateWeld">Weld data parameters of plate.</param>
        /// <param name="connModel">Connection model.</param>
        /// <param name="plateSurface">Plane defining the cut.</param>
        /// <param name="curU">Position of the cutting plane.</param>
        /// <param name="beam">beam to be splited by plate.</param>
        /// <param name="beamPlane">beam plane to be considered</param>
        internal static void ApplyCut(IScriptExecutionContext ctx, IConnectionModel connModel, Plane3D plateSurface, IConnectedBeam beam, double curU, IWeldDataParam plateWeld, IWeldDataParam beamWeld, Plane3D beamPlane = null)
        {
            // The parent plate is known only when the plane is a PlateSurface; a null plate
            // changes both the early-return check and whether any welds are made.
            IPlate plate = ((plateSurface is PlateSurface ps) ? ps.Parent: null);

            // The beam direction comes from the first edge of the beam solid, normalised so the
            // dot product below measures only the angle.
            ISegment3D beamLine = beam.Solid().Edge(0);
            System.Windows.Media.Media3D.Vector3D m_beamDir = new System.Windows.Media.Media3D.Vector3D(beamLine.EndPoint.X - beamLine.StartPoint.X, beamLine.EndPoint.Y - beamLine.StartPoint.Y, beamLine.EndPoint.Z - beamLine.StartPoint.Z);
                m_beamDir.Normalize();

            // A dot product of zero means the plate normal is perpendicular to the beam, so the
            // plane runs along the beam and cannot cut across it.
            if (plateSurface.Normal.DotProduct(m_beamDir).IsAlmostZero(1e-9))
            {
                throw new AlnoRixException(string.Format(ConnectionPluginErrorCodes.BeamParallelToPlate, beam.Name));
            }

            StraightLine axis = beam.Axis();
            if (beamPlane == null)
            {
                // With no plane given, the reference plane passes through the axis point and faces
                // along the axis, so the cut keeps the side the axis points towards.
                beamPlane = new Plane3D(axis.Point, axis.Direction);
            }
            else
            {

                System.Windows.Media.Media3D.Point3D pointOnPlane = beamPlane.ClosestPointOnPlane(axis);
                System.Windows.Media.Media3D.Vector3D replacementDir = pointOnPlane - axis.Point;
                // The axis point is moved onto the given plane only when it lies more than 1e-9
                // away from it.
                if (!replacementDir.Length.IsAlmostZero(1e-9))
                {
                    axis.Point = pointOnPlane;
                    axis.Direction.Normalize();
                }
            }
            // A position of 0, within 1e-10, uses the plate surface itself; any other value asks
            // the surface for the plane at that position.
            Plane3D cutPlane = curU.IsEqualTo (0, 1e-10) ? plateSurface : plateSurface.GetPlaneAt(curU);

            GALVENO.Geometry3D.Vector3D cutDir = new GALVENO.Geometry3D.Vector3D();

            // Without a plate, cutDir stays default-constructed, so welds would not be shifted; no
            // welds are made in that case anyway.
            if (plate == null)
            {
                if (!SpansBothSides(beam, plateSurface))
                {
                    CutBeamByPlane(ctx, connModel, cutPlane, beam, 0, null, null, CutOrientation.Parallel, CutPart.End);
                    return;
                }
            }
            else
            {
                PlateSurface parentSurface = plate.Surface;
                var u = parentSurface.GetU(cutPlane.Point);
                // The weld offset is the reversed surface normal at the parameter of the cut
                // point, so welds sit against the plate face the beam meets.
                var normalAtU = parentSurface.Normal.AtParameter(u);

                cutDir.DirectionX = -1 * normalAtU.X;
                cutDir.DirectionY = -1 * normalAtU.Y;
                cutDir.DirectionZ = -1 * normalAtU.Z;
            }

            var platesToRemove = new List<IPlate>();
            // A copy is used so flipping its normal leaves cutPlane, which does the actual
            // cutting, unchanged.
            var cutCutPlane = new Plane3D();
            cutCutPlane.Point = cutPlane.Point;
            cutCutPlane.Normal = cutPlane.Normal;
            // The copy's normal is turned to agree with the reference plane; for example, a
            // reference normal (1,0,0) and a cut normal (-1,0,0) give -1, so the copy becomes
            // (1,0,0).
            if (beamPlane.Normal.DotProduct(cutCutPlane.Normal).IsLesser(0, 1e-10))
            {
                cutCutPlane.Normal = cutCutPlane.Normal * -1;
            }

            foreach (KeyValuePair<int, IPlate> pair in beam.Plates)
            {
                Tuple<List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<LineSegment3D, LineSegment3D, LineSegment3D>>> cutResult = null;
                IRegion3D region = pair.Value.Region;
                bool isCut = false;
                try
                {
                    // CutByPlane fills cutResult with the two sides' regions and the segments
                    // lying along the cut.
                    isCut = region.CutByPlane(cutPlane, ref cutResult);
                    if (!isCut)
                    {
                        // An uncut plate with no cut segments lies wholly on one side; one with
                        // segments falls through and is treated as kept whole.
                        if (cutResult.Item1[0].Item2.Count == 0)
                        {
                            // plate is not crossed by the plane - remove it when it lies outside
                            if (!AreSegmentsWithinPlanes(region.Outline.Segments.ToList(), beamPlane, cutCutPlane))
                            {
                                platesToRemove.Add(pair.Value);
                            }

                            // Skipping here also skips weld creation, since the plate has no edge
                            // on the plane.
                            continue;
                        }
                    }
                }
                catch (NotImplementedException)
                {
                    // Region types that cannot be cut by a plane surface as the plugin's own
                    // unsupported-cut error.
                    throw new AlnoRixException(ConnectionPluginErrorCodes.CutNotSupported);
                }

                bool keepFirstPart = false;
                if (isCut)
                {
                    // The first part is kept when all its edge ends lie on the non-negative side
                    // of both planes; otherwise the second part is used.
                    keepFirstPart = AreSegmentsWithinPlanes(cutResult.Item1[0].Item1.Outline.Segments.ToList(), beamPlane, cutCutPlane);
                    Region3D newRegion = keepFirstPart ? cutResult.Item1[0].Item1 : cutResult.Item2[0].Item1;
                    if (region.OpeningsCount > 0)
                    {
                        foreach (IPolyLine3D opening in region.Openings)
                        {
                            // Openings are not carried by the cut result, so each is copied onto
                            // the kept region.
                            newRegion.AddOpening(new PolyLine3D(opening));
                        }
                    }

                    pair.Value.Region = newRegion;
                }
                else
                {
                    keepFirstPart = true;
                }

                // This choice only decides whether a weld is made; the parameters passed to
                // CreateWeld are picked by part type below.
                IWeldDataParam weldData = pair.Value.IsBeamPart ? beamWeld : plateWeld;
                if (weldData != null)
                {
                    if (weldData.WeldType != WeldTypeCode.None)
                    {
                        if (beam.BeamType != BeamType.Solid && plate != null)
                        {
                            // Clearing the Modified flag lets a modified web or flange still match
                            // its base part type.
                            ConnectionPartType partType = pair.Value.PartType & ~ConnectionPartType.Modified;
                            // Welds are made only when the second side has segments along the cut.
                            if (cutResult.Item2[0].Item2.Count != 0)
                            {
                                IWeld weld;
                                if (partType == ConnectionPartType.Web || partType == ConnectionPartType.BottomFlange || partType == ConnectionPartType.TopFlange)
                                {
                                    weld = connModel.WeldFactory.CreateWeld(ctx, plate, pair.Value, beamWeld);
                                }
                                else
                                {
                                    weld = connModel.WeldFactory.CreateWeld(ctx, plate, pair.Value, plateWeld);
                                }

                                WeldGeometry weldGeometry = new WeldGeometry();
                                PolyLine3D weldLine = new PolyLine3D();
                                // The weld follows the first cut segment of the kept part; the
                                // reference line stays on the cut while the drawn line is offset
                                // by cutDir.
                                ISegment3D weldSegment = new LineSegment3D(keepFirstPart ? cutResult.Item1[0].Item2[0] : cutResult.Item2[0].Item2[0]);
                                weldLine.Add(weldSegment);
                                PolyLine3D movedLine = new PolyLine3D(weldLine);
                                GeomOperation.Move(movedLine, cutDir);
                                weldGeometry.Line = movedLine;
                                weldGeometry.ReferenceLine = weldLine;
                                weld.Geometry = weldGeometry;
                                weld.AddConnectedMember(beam);
                            }
                        }
                    }
                }
            }

            // Add the cut to the beam
            IList<ICut> cuts = beam.Cuts;
            Cut newCut = new Cut();
            // The recorded cut uses the plate surface, not the plane shifted by curU.
            newCut.Plane = plateSurface;
            cuts.Add(newCut);

            // Removal waits until here because removing from beam.Plates inside its own foreach
            // would change the collection being enumerated.
            foreach (IPlate platePart in platesToRemove)
            { 
                // References to the plate are cleared before it leaves the beam and the model's
                // plate list.
                connModel.RemovePlateReferences(platePart);
                beam.Plates.Remove(platePart.Id);
                connModel.Plates.Remove(platePart.ModelId);
            }
        }

        /// <summary>
        /// Determines whether all edges lie on the non-negative side of both planes.
        /// </summary>
        /// <param name="edges">Edges of the region to be checked.</param>
        /// <param name="p">First <see cref="Plane3D"/> to be checked against.</param>
        /// <param name="referencePlane">Second <see cref="Plane3D"/> to be checked against.</param>
        /// <returns><c>true</c> if the start and end points of all edges lie on the positive side of both planes or on them; otherwise <c>false</c>.</returns>
        private static bool AreSegmentsWithinPlanes(List<ISegment3D> edges, Plane3D p, Plane3D referencePlane)
        {
            // An empty edge list returns true, so a region with no outline counts as inside.
            bool isCrossed = true;
            for (int j = 0; j < edges.Count; j++)
            {
                ISegment3D streamLine = edges[j];
                IPoint3D startPoints = streamLine.StartPoint;
                IPoint3D endPoints = streamLine.EndPoint;

                double ipr = p.Position(startPoints);
                double epr = p.Position(endPoints);

                double ipn = referencePlane.Position(startPoints);
                double epn = referencePlane.Position(endPoints);

                // convert values within the tolerance to zero
                ipr = ipr.IsAlmostZero(1e-9) ? 0 : ipr;
                epr = epr.IsAlmostZero(1e-9) ? 0 : epr;
                ipn = ipn.IsAlmostZero(1e-9) ? 0 : ipn;
                epn = epn.IsAlmostZero(1e-9) ? 0 : epn;

                int ips = Math.Sign(ipr);
                int eps = Math.Sign(epr);
                int ipds = Math.Sign(ipn);
                int epds = Math.Sign(epn);

                // An edge passes only if both its ends are on or above both planes.
                isCrossed = ips >= 0 && eps >= 0 && ipds >=0 && !(epds < 0);

                if (isCrossed == false)
                {
                    // stop checking once an edge lies outside
                    break;
                }
            }

            return isCrossed;
        }
    }
}
