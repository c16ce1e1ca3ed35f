/*
 * Computes default lengths for the beams of a connection model and then trims the model to those
 * lengths. GetDefaultLength first caches the global vertices of bolt-grid bearing regions and
 * finds the beams cut by solid beams. It then builds, for each beam in parallel, a bounding box in
 * the beam's local coordinates from weld edges, plate openings and edges, cut planes and fastener
 * positions; the box's X extent plus an extension based on the cross-section gives the length V2.
 * ModifyLengthOfBeams uses those results to shorten continuous beams, apply the lengths, and cut
 * plates, welds, supported edges and solid blocks to the new ends. GridVerices is shared state:
 * GetFastenerGrids reads it, so GetDefaultLength must fill it before any per-beam calculation
 * runs.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;
using SyneLin.Connections.Structure;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Tools
{
	/// <summary>
	/// An instance holds only the grid-vertex cache for one GetDefaultLength run;
	/// ModifyLengthOfBeams creates a fresh instance on each call, so no cache carries over between
	/// calls.
	/// </summary>
	public class DefaultMemLenCalc
	{

		/// <summary>
		/// Minimum per-side extension for stacked beams. When the cross-section extension is below
		/// this, an end beam gets Length + 0.15, and a begin beam, which reaches to both sides,
		/// gets Length + 0.3.
		/// </summary>
		const double StackingBoltsAdditionalV = 0.15;   // in m

        internal double LengthFactor = 1;
        

        /// <summary>
        /// Global-coordinate outline vertices of bolt-grid bearing regions, keyed by grid Id.
        /// GetDefaultLength writes it concurrently and GetFastenerGrids reads it, so
        /// GetMemberDefaultLength needs GetDefaultLength to have run on this instance first,
        /// because TryGetValue would be called on a null dictionary otherwise.
        /// </summary>
        private ConcurrentDictionary<int, List<Point3D>> GridVerices { get; set; }

        public DefaultMemLenCalc()
		{
		}

        /// <summary>
        /// Returns a (beam Id, V1, V2) tuple for each beam that GetDefaultLength produced data for.
        /// Non-continuous beams are reported as calculated. Continuous beams may have V2 lowered,
        /// get it applied through UpdateLength, and have their plates, welds and solid blocks cut
        /// to the new ends. Beams that GetDefaultLength skipped or failed on are absent, and the
        /// order follows the unordered result bag.
        /// </summary>
        public static List<Tuple<int, double, double>> ModifyLengthOfBeams(IScriptExecutionContext context, IConnectionModel connectionModel)
        {
            // Output buffer for SplitRegion, passed by ref and reused for every plate.
            Tuple<List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<LineSegment3D, LineSegment3D, LineSegment3D>>> splitResult = null;
            List<Tuple<int, double, double>> ModifyLengthOfBeams = new List<Tuple<int, double, double>>(connectionModel.GetConnectedBeams().Count);
            // A fresh instance, so the grid-vertex cache belongs to this call only.
            IEnumerable<BeamSegmentLenghtData> beamData = new DefaultMemLenCalc().GetDefaultLength(context, connectionModel);
            using (IEnumerator<BeamSegmentLenghtData> e = beamData.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    BeamSegmentLenghtData data = e.Current;
                    // Non-continuous beams are only reported; UpdateLength and all the trimming
                    // below are skipped for them.
                    if (!data.Beam.IsContinously)
                    {
                        ModifyLengthOfBeams.Add(Tuple.Create(data.Beam.Id, data.V1, data.V2));
                        continue;
                    }

                    // The working length starts at the calculated V2 and only the stiffener cuts
                    // below change it; each change is also stored in data.V2 so later steps see
                    // it.
                    double modifiedLength = data.V2;

                    if (data.CuttedPlates != null)
                    {
                        foreach (Tuple<IPlate, double, double> cut in data.CuttedPlates)
                        {
                            // Each tuple holds a stiffener and the two X coordinates of its weld
                            // box in the beam LCS. A begin beam reaches to both sides, so the
                            // farther coordinate is doubled. Example: length 1.0, coordinates -0.1
                            // and 0.3, extension 0.1; 0.3 is less than 0.5, so the length becomes
                            // 2 * (0.3 + 0.1) = 0.8.
                            if (data.Beam.IsBeginedBeam())
                            {
                                double extLeft = Math.Max(Math.Abs(cut.Item2), Math.Abs(cut.Item3));
                                double defExtLeft = .5 * modifiedLength;
                                if (DoubleUtil.IsLess(extLeft, defExtLeft, 1e-10))
                                {
                                    modifiedLength = 2 * (extLeft + data.ExtensionPerSide);
                                    data.V2 = modifiedLength;
                                }
                            }
                            else if (DoubleUtil.IsLess(Math.Abs(cut.Item2), modifiedLength, 1e-10))
                            {
                                // For a one-sided beam only Item2 counts. Example: length 0.6,
                                // Item2 -0.25, extension 0.1 gives 0.25 + 0.1 = 0.35. Cuts are
                                // taken in list order, and each one is compared with the length
                                // the previous one left.
                                modifiedLength = Math.Abs(cut.Item2) + data.ExtensionPerSide;
                                data.V2 = modifiedLength;
                            }

                        }
                    }

                    // A beam that stands for a substructure member whose member is an
                    // IContMemberModel is also capped by the geometry of that model's own
                    // structure members.
                    MemberInSubstructure memberInSubstructure = data.Beam as MemberInSubstructure;
                    IContMemberModel contMemberModel = memberInSubstructure?.Member as IContMemberModel;
                    if (contMemberModel != null)
                    {
                        // For a begin beam, the cap uses the signed distance of every segment
                        // endpoint of the model's 1D members from a plane through the beam
                        // position, normal to the beam. These distances are reduced through
                        // MinMaxBy and Max, with 0 when there are no members. The magnitude, less
                        // 0.01, is then doubled because the beam reaches to both sides.
                        double GetExceedDistance(MemberInSubstructure m, IContMemberModel c)
                        {
                            double exceedDistance = 0;
                            if (m.IsBeginedBeam())
                            {
                                Plane3D plane3D = new Plane3D(m.Position.ToPoint3D(), m.StraightLine.Direction);
                                exceedDistance = GALVENO.Extension.MinMaxBy(c.Model.Structure.Members.OfType<IMember1D>()
                                        .SelectMany(member => member.Geometry.Segments.SelectMany(s => new IPoint3D[] { s.StartPoint, s.EndPoint }))
                                        .Select(p => GeomOperation.GetSignedDistance(plane3D, p)).DefaultIfEmpty(0d), v => v)
                                    .Max();
                                exceedDistance = 2.0 * (Math.Abs(exceedDistance) - 0.01);
                            }
                            else
                            {
                                // For a one-sided beam the cap is the shortest member length less
                                // 0.01; with no members the minimum is positive infinity, so the
                                // cap never applies.
                                exceedDistance = c.Model.Structure.Members.OfType<IMember1D>().Select(member => GeomOperation.GetLength(member.Geometry))
                                        .DefaultIfEmpty(double.PositiveInfinity).Min();

                                exceedDistance = Math.Abs(exceedDistance) - 0.01;
                            }

                            return exceedDistance;
                        }

                        double exceedDistance = GetExceedDistance(memberInSubstructure, contMemberModel);

                        // The cap only lowers V2; a cap above the current length has no effect.
                        if (data.V2 > exceedDistance)
                        {
                            data.V2 = exceedDistance;
                        }
                    }

                    // The length is written to the beam before the axis points are read below for
                    // the cutting planes.
                    data.Beam.UpdateLength(data.V2);
                    ModifyLengthOfBeams.Add(Tuple.Create(data.Beam.Id, data.V1, data.V2));

                    // Cuts each stiffener recorded by GetCutterPlates at a plane normal to the
                    // beam, then adjusts its welds and supported edges to match.
                    if (data.CuttedPlates != null)
                    {
                        IConnectedBeam beam = data.Beam;
                        StraightLine coord = beam.StraightLine;
                        // Normal of the cutting plane, pointing against the beam direction.
                        Vector3D reversedDirection = coord.Direction;
                        reversedDirection.Negate();
                        // The beam LCS moved to the connection node. dist0 is the local X of the
                        // axis start point and is used below to tell which end a begin beam's
                        // stiffener belongs to.
                        Matrix44 lcsC = new Matrix44(beam.Lcs);
                        lcsC.SetTranslation(beam.Node.ToPoint3D());
                        // p0 and p1 are the start and end of the first axis segment.
                        Point3D p0 = beam.Axis.GetSegment(0).StartPoint.ToPoint3D();
                        double dist0 = lcsC.TransformToLCS(p0).X;
                        Point3D p1 = beam.Axis.GetSegment(0).EndPoint.ToPoint3D();

                        foreach (Tuple<IPlate, double, double> plateTuple in data.CuttedPlates)
                        {
                            // Enumerates the parts that share the recorded stiffener's Key; parts
                            // that are not plates are skipped.
                            foreach (IConnectionPart connectionPart in connectionModel.EnumerateParts(plateTuple.Item1.Key))
                            {
                                double dir = 1;
                                IPlate plate = connectionPart as IPlate;
                                if (plate == null)
                                {
                                    continue;
                                }

                                Plane3D ref_plane;
                                // A one-sided beam is always cut at p1. A begin beam is cut at p0
                                // with dir 1 when the stiffener's Item3 equals dist0 within 1e-10.
                                // Otherwise it is cut at p1 with dir -1, which reverses the side
                                // kept below.
                                if (!beam.IsBeginedBeam())
                                {
                                    ref_plane = new Plane3D(p1, reversedDirection);
                                }
                                else
                                {
                                    ref_plane = new Plane3D(p1, reversedDirection);
                                    if (DoubleUtil.AreClose(dist0, plateTuple.Item3, 1e-10))
                                    {
                                        ref_plane = new Plane3D(p0, reversedDirection);
                                    }
                                    else
                                    {
                                        dir = -1;
                                    }
                                }

                                // A plate that SplitRegion does not split is left unchanged.
                                Region3D region = new Region3D(plate.MappedRegion);
                                if (!GeomOperation.SplitRegion(region, ref_plane, ref splitResult))
                                {
                                    continue;
                                }

                                // The first outline vertex of the first piece that lies more than
                                // 0.001 off the plane decides the side. If its signed distance
                                // times dir is negative, that piece is kept; otherwise the first
                                // piece of the second group is kept. If every vertex lies on the
                                // plane, nothing is chosen and the plate is skipped.
                                Region3D firstPart = splitResult.Item1.First().Item1;
                                IRegion3D IntersectionOfPlane = null;
                                foreach (ISegment3D segment in firstPart.Outline.Segments)
                                {
                                    double d = GeomOperation.GetSignedDistance(ref_plane, segment.StartPoint);
                                    if (!DoubleUtil.IsZero(d, 0.001))
                                    {
                                        if (dir * d < 0)
                                        {
                                            IntersectionOfPlane = firstPart;
                                        }
                                        else
                                        {
                                            IntersectionOfPlane = splitResult.Item2.First().Item1;
                                        }

                                        break;
                                    }
                                }

                                if (IntersectionOfPlane == null)
                                {
                                    continue;
                                }

                                // Openings of the uncut region are added to the kept piece, which
                                // then becomes the plate's region.
                                CopyOpenings(region, IntersectionOfPlane);
                                plate.MappedRegion = IntersectionOfPlane;

                                // Welds to delete are collected here and removed only after the
                                // loop over plate.Welds has finished.
                                List<IWeld> weldsToRemove = new List<IWeld>();
                                foreach (IWeld weld in plate.Welds)
                                {
                                    // Only welds whose second connected part has this plate's name
                                    // are trimmed.
                                    if (weld.ConnectedParts[1].Name != plate.Name)
                                    {
                                        continue;
                                    }

                                    // Only the first segment of the first edge is tested against
                                    // the plane, with tolerance 0.001; the dir factor does not
                                    // change these zero checks.
                                    var distStartEnd = dir * GeomOperation.GetSignedDistance(ref_plane, weld.Geometry.FirstEdge.GetSegment(0).StartPoint);
                                    var distEndStart = dir * GeomOperation.GetSignedDistance(ref_plane, weld.Geometry.FirstEdge.GetSegment(0).EndPoint);

                                    bool startInCorrectPlane = DoubleUtil.AreClose(distStartEnd, 0d, 0.001);
                                    bool endInCorrectPlane = DoubleUtil.AreClose(distEndStart, 0d, 0.001);
                                    if (startInCorrectPlane || endInCorrectPlane)
                                    {
                                        // A weld with both tested ends on the plane is removed.
                                        // With one end on the plane, both edges are rebuilt as new
                                        // polylines, and the matching end of each edge's first
                                        // segment is set to where that segment's line meets the
                                        // plane.
                                        if (startInCorrectPlane & endInCorrectPlane)
                                        {
                                            weldsToRemove.Add(weld);
                                        }
                                        else
                                        {
                                            StraightLine firstLine = new StraightLine(weld.Geometry.FirstEdge.GetSegment(0));
                                            Point3D firstIntersection = GeomOperation.GetIntersection(ref_plane, ref firstLine);
                                            StraightLine secondLine = new StraightLine(weld.Geometry.SecondEdge.GetSegment(0));
                                            Point3D secondIntersection = GeomOperation.GetIntersection(ref_plane, ref secondLine);
                                            weld.Geometry.FirstEdge = new PolyLine3D(weld.Geometry.FirstEdge);
                                            weld.Geometry.SecondEdge = new PolyLine3D(weld.Geometry.SecondEdge);
                                            if (endInCorrectPlane && !startInCorrectPlane)
                                            {
                                                weld.Geometry.FirstEdge.GetSegment(0).EndPoint = firstIntersection.ToIPoint3D();
                                                weld.Geometry.SecondEdge.GetSegment(0).EndPoint = secondIntersection.ToIPoint3D();
                                            }
                                            else
                                            {
                                                weld.Geometry.FirstEdge.GetSegment(0).StartPoint = firstIntersection.ToIPoint3D();
                                                weld.Geometry.SecondEdge.GetSegment(0).StartPoint = secondIntersection.ToIPoint3D();
                                            }
                                        }
                                    }
                                }

                                foreach (IWeld weld in weldsToRemove)
                                {
                                    connectionModel.RemoveWeld(weld);
                                }

                                // If the beam already has supported edges, the first segment of
                                // the new outline that lies on the cutting plane (both ends within
                                // 0.001) is added as another supported edge of this plate. Source
                                // and Position are taken from the first existing edge.
                                if (beam != null && beam.SupportedEdges != null && beam.SupportedEdges.Count > 0)
                                {
                                    foreach (ISegment3D segment in plate.MappedRegion.Outline.Segments)
                                    {
                                        if (DoubleUtil.IsZero(GeomOperation.GetSignedDistance(ref_plane, segment.StartPoint), 0.001) &&
                                            DoubleUtil.IsZero(GeomOperation.GetSignedDistance(ref_plane, segment.EndPoint), 0.001))
                                        {
                                            SupportedEdge firstEdge = beam.SupportedEdges[0];
                                            beam.SupportedEdges.Add(new SupportedEdge()
                                            {
                                                Segment = segment,
                                                Parent = plate,
                                                Source = firstEdge.Source,
                                                Position = firstEdge.Position
                                            });
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Every solid block of the beam is combined through Union with a plane at
                        // the end of the axis, and for begin beams also with one at the start. The
                        // block's surface is then replaced by the resulting faces.
                        if (beam.SolidBlocks.Any() && beam.IsContinously)
                        {
                            foreach (ISolidBlock cuttetSolid in beam.SolidBlocks)
                            {
                                IMesh mesh = DataUtils.CreateMesh();
                                mesh.Attach(cuttetSolid.Surface);
                                ISegment3D firstSegment = beam.Axis.Segments.First();
                                ISegment3D lastSegment = beam.Axis.Segments.Last();
                                // The axis vector runs from the first segment's start to the last
                                // segment's end; the start plane uses its negation, so the two
                                // planes face away from each other.
                                GALVENO.Geometry3D.Vector3D axisVector = new GALVENO.Geometry3D.Vector3D(
                                    lastSegment.EndPoint.X - firstSegment.StartPoint.X,
                                    lastSegment.EndPoint.Y - firstSegment.StartPoint.Y,
                                    lastSegment.EndPoint.Z - firstSegment.StartPoint.Z);

                                IPlane startPlane = EyeshotAdapterExtensions.GetGraphicPlane(firstSegment.StartPoint, new GALVENO.Geometry3D.Vector3D(-axisVector.X, -axisVector.Y, -axisVector.Z));
                                IPlane endPlane = EyeshotAdapterExtensions.GetGraphicPlane(lastSegment.EndPoint, axisVector);
                                mesh = mesh.Union(endPlane);

                                if (beam.IsBeginedBeam())
                                {
                                    mesh = mesh.Union(startPlane);
                                }

                                cuttetSolid.Surface = mesh.Faces;
                            }
                        }
                    }
                }
            }
            return ModifyLengthOfBeams;
        }

        /// <summary>
        /// Adds every opening of the uncut plate region to the kept piece; a null region or one
        /// without openings adds nothing.
        /// </summary>
        private static void CopyOpenings(IRegion3D plateRegion, IRegion3D IntersectionOfPlane)
        {
            if (plateRegion != null && plateRegion.OpeningsCount > 0)
            {
                foreach (IPolyLine3D opening in plateRegion.Openings)
                {
                    IntersectionOfPlane.AddOpening(opening);
                }
            }
        }

        /// <summary>
        /// Create default member length
        /// </summary>
        /// <returns>Default length data of the connected beams</returns>
        public IEnumerable<BeamSegmentLenghtData> GetDefaultLength(IScriptExecutionContext context, IConnectionModel model)
        {
            // Default options, so both parallel loops run with the default degree of parallelism.
            ParallelOptions pOption = new ParallelOptions();

            // The cache is rebuilt on every call, replacing anything an earlier call on this
            // instance stored.
            GridVerices = new ConcurrentDictionary<int, List<Point3D>>();

            // Caches bearing-region vertices for each fastener grid that has at least one part
            // whose parent source is a connected beam. An exception in one grid is logged and that
            // grid is left out.
            Parallel.ForEach(model.GetFastenerGrids(), pOption, g =>
            {
                try
                {
                    var subm = g.Value;
                    bool hasCutByBeam = false;
                    foreach (IConnectorGridPart part in subm.Parts)
                    {
                        if (part.Parent.Source is IConnectedBeam)
                        {
                            hasCutByBeam = true;
                        }
                    }

                    // process bolt-grids only inside member cutting beam
                    if (hasCutByBeam)
                    {
                        var regions = subm.GetBearingRegions();
                        if (regions != null)
                        {
                            if (regions.Any())
                            {
                                var lcs = subm.Lcs;
                                // The capacity estimate uses only the first region. The list holds
                                // each outline's start point followed by every segment end point,
                                // converted to global coordinates through the grid LCS.
                                List<Point3D> segments = new List<Point3D>(regions.First().Outline.Segments.Count + 1);

                                foreach (IRegion2D r in regions)
                                {
                                    IPolyLine2D outline = r.Outline;
                                    segments.Add(lcs.TransformToGCS(outline.StartPoint.ToPoint3D()));
                                    foreach (ISegment2D s in outline.Segments)
                                    {
                                        segments.Add(lcs.TransformToGCS(s.EndPoint.ToPoint3D()));
                                    }
                                }

                                // Keyed by grid Id; a second grid with the same Id would overwrite
                                // the first.
                                GridVerices[subm.Id] = segments;
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    ExceptionLogger.WriteLine(ex.AddStack(10));
                }
            });

            // Thread-safe, unordered collection that the parallel per-beam loop adds to.
            ConcurrentBag<BeamSegmentLenghtData> result = new ConcurrentBag<BeamSegmentLenghtData>();
            List<IConnectedBeam> beamIsCutBySolid = new List<IConnectedBeam>();

            // Collects, without duplicates, the beams modified by a cut or cut-by-beam operation
            // whose cutting object is a connected beam of type Solid. AddWeldedToPlateColector
            // later inspects all plate outlines for these beams.
            foreach (object operation in model.OperationManager.Operations)
            {
                ICutBeamParam cutParam = operation as ICutBeamParam;
                if (cutParam != null)
                {
                    IConnectedBeam cutter = cutParam.CuttingObject as IConnectedBeam;
                    if (cutter != null && cutter.BeamType == BeamType.Solid)
                    {
                        IConnectedBeam modifiedBeam = cutParam.ModifiedBeam;
                        if (modifiedBeam != null && !beamIsCutBySolid.Contains(modifiedBeam))
                        {
                            beamIsCutBySolid.Add(modifiedBeam);
                            // Once an operation has been recorded as a cut, it is not tested again
                            // as a cut-by-beam operation.
                            continue;
                        }
                    }
                }

                ICutBeamByBeamParam cutByBeamParam = operation as ICutBeamByBeamParam;
                if (cutByBeamParam != null)
                {
                    IConnectedBeam cutter = cutByBeamParam.CuttingObject as IConnectedBeam;
                    if (cutter != null && cutter.BeamType == BeamType.Solid)
                    {
                        IConnectedBeam modifiedBeam = cutByBeamParam.ModifiedBeam;
                        if (modifiedBeam != null && !beamIsCutBySolid.Contains(modifiedBeam))
                        {
                            beamIsCutBySolid.Add(modifiedBeam);
                        }
                    }
                }
            }

            // Computes each beam's data in parallel. Detachable beams and beams whose type
            // includes the Solid flag produce no entry. A beam whose calculation throws is logged
            // and left out. beamIsCutBySolid is only read inside this loop.
            Parallel.ForEach(model.GetConnectedBeams(), pOption, b =>
            {
                try
                {
                    if (b.Value.IsDetachable())
                    {
                        return;
                    }

                    if ((b.Value.BeamType & BeamType.Solid) > 0)
                    {
                        return;
                    }

                    BeamSegmentLenghtData defLength;
                    if (beamIsCutBySolid.Contains(b.Value))
                    {
                        defLength = GetMemberDefaultLength(context, model, b.Value, true);

                    }
                    else
                    {
                        defLength = GetMemberDefaultLength(context, model, b.Value, false);
                    }
                    result.Add(defLength);
                }
                catch (Exception ex)
                {
                    ExceptionLogger.WriteLine(ex.AddStack(10));
                }
            });

            return result;
        }

        /// <summary>
        /// Gets the extension of the beam on one side, derived from the bounding box of its cross-section.
        /// </summary>
        public static double GetBeamExtension(IScriptExecutionContext context, IConnectedBeam beam)
        {
            // Example: a 0.3 by 0.15 section with a ratio of 0.5 gives 0.3 * 0.5 = 0.15 per side.
            var rect = beam.CrossSection.GetBoundingRect();
            return Math.Max(rect.Height, rect.Width) * ExtensionRationByCssType(context, beam.CrossSection);
        }


        /// <summary>
        /// Gets the extension ration by CSS type.
        /// </summary>
        public static double ExtensionRationByCssType(IScriptExecutionContext context, ICrossSection css)
        {
            // RolledRHS, RolledCHS and CHSPar sections use the context's ExtensionFlatRatio; every
            // other type uses ExtensionRatio.
            if (css.Type == CrossSectionType.RolledRHS ||
                 css.Type == CrossSectionType.RolledCHS ||
                 css.Type == CrossSectionType.CHSPar)
            {
                return context.ExtensionFlatRatio;
            }
            else
            {
                return context.ExtensionRatio;
            }
        }

        /// <summary>
        /// Picks the two-sided calculation for begin beams and the one-sided one for all others;
        /// GridVerices must already have been filled by GetDefaultLength.
        /// </summary>
        public BeamSegmentLenghtData GetMemberDefaultLength(IScriptExecutionContext context, IConnectionModel model, IConnectedBeam beam, bool isCuttedBySolid)
        {
            if (beam.IsBeginedBeam())
            {
                return GetDefaultLengthForBeginBeam(context, model, beam, isCuttedBySolid);
            }
            else
            {
                return GetDefaultLengthForEndBeam(context, model, beam, isCuttedBySolid);
            }

        }

        /// <summary>
        /// Returns the beam LCS unless RotationOffset is neither about 0 nor about 1. In that case
        /// it returns a new matrix built from it, with its origin moved to the point that
        /// GetPointOnPolyLine gives on the axis for that offset.
        /// </summary>
        public static IMatrix44 GetBeamLcs(IConnectedBeam beam)
        {
            IMatrix44 lcs = beam.Lcs;
            if (!DoubleUtil.IsZero(beam.RotationOffset, 1e-9))
            {
                if (!DoubleUtil.AreEqual(beam.RotationOffset, 1d, 1e-10))
                {
                    IPoint3D point = GeomOperation.GetPointOnPolyLine(beam.Axis, beam.RotationOffset);
                    lcs = new Matrix44(lcs);
                    lcs.SetTranslation(point);
                }
            }

            return lcs;
        }

        /// <summary>
        /// Two-sided default. The contributors add points in the beam LCS to one box; the length is
        /// twice the larger of |Max.X| and |Min.X|, plus one extension on each side. Example: a box
        /// from X -0.12 to 0.2 with extension 0.05 gives Length 0.4 and V2 = 0.4 + 0.1 = 0.5. If no
        /// contributor reports anything, the cross-section default replaces this, and V2 is never
        /// below 0.01.
        /// </summary>
        private BeamSegmentLenghtData GetDefaultLengthForBeginBeam(IScriptExecutionContext context, IConnectionModel model, IConnectedBeam connectedBeam, bool isCuttedBySolid)
        {
            BeamSegmentLenghtData defLenght = new BeamSegmentLenghtData();

            defLenght.LineInMm = GeomOperation.GetLength(connectedBeam.Axis);
            defLenght.Beam = connectedBeam;
            defLenght.ExtensionPerSide = GetBeamExtension(context, connectedBeam);

            int lenghtModifiedByCutParam = 0;
            BoundingBox3D plateColector = new BoundingBox3D();
            var plateEdgeBoxes = GetCutterPlates(connectedBeam, plateColector, defLenght.ExtensionPerSide, out var addedPlates);
            defLenght.CuttedPlates = addedPlates;

            // The bitwise | does not short-circuit, so all three contributors run and each adds
            // its points to the box.
            lenghtModifiedByCutParam |= plateEdgeBoxes ? 1 : 0;
            lenghtModifiedByCutParam |= (GetFastenerGrids(model, connectedBeam, plateColector) ? 1 : 0) |
                (AddWeldedToPlateColector(connectedBeam, plateColector, isCuttedBySolid) ? 1 : 0);

            // Adding the origin makes Max.X at least 0 and Min.X at most 0, so the length always
            // measures from the node.
            plateColector.Add(new Point3D());

            // Rounded to three decimals; the factor 2 mirrors the farther side onto the other
            // side.
            defLenght.Length = Math.Round(2 * Math.Max(Math.Abs(plateColector.Max.X), Math.Abs(plateColector.Min.X)), 3);

            double lenght = defLenght.Length + 2 * defLenght.ExtensionPerSide;
            // Stacked beams with a small extension get twice the 0.15 minimum instead: Length 0.4
            // with extension 0.05 gives 0.7.
            if (connectedBeam.IsStacked())
            {
                if (DoubleUtil.IsLess(defLenght.ExtensionPerSide, StackingBoltsAdditionalV, 1e-10))
                {
                    lenght = defLenght.Length + 0.3;
                }
            }

            if (lenghtModifiedByCutParam == 0)
            {
                lenght = CalculateDefaultExtension(connectedBeam, context);
            }

            defLenght.V2 = Math.Max(lenght, 0.01);
            return defLenght;
        }

        /// <summary>
        /// One-sided default. The length runs from the origin to Min.X for ended beams and to Max.X
        /// otherwise, plus one extension. For stacked beams only their welds and solid cuts
        /// contribute, and the origin is added only when neither reported anything, so the box can
        /// then come from the cut points alone.
        /// </summary>
        private BeamSegmentLenghtData GetDefaultLengthForEndBeam(IScriptExecutionContext context, IConnectionModel model, IConnectedBeam connectedBeam, bool isCuttedBySolid)
        {
            BoundingBox3D plateColector = new BoundingBox3D();
            BeamSegmentLenghtData defLenght = new BeamSegmentLenghtData();

            defLenght.Beam = connectedBeam;
            defLenght.LineInMm = GeomOperation.GetLength(connectedBeam.Axis);
            defLenght.ExtensionPerSide = GetBeamExtension(context, connectedBeam);

            bool cutParamModified = false;
            cutParamModified |= GetCutterPlates(connectedBeam, plateColector, defLenght.ExtensionPerSide, out var addedPlates);
            defLenght.CuttedPlates = addedPlates;

            if (!connectedBeam.IsStacked())
            {
                // Compound |= on bool does not short-circuit, so every contributor runs.
                cutParamModified |= AddSolidCuttedToPlateColector(connectedBeam, plateColector);
                cutParamModified |= GetFastenerGrids(model, connectedBeam, plateColector);
                cutParamModified |= AddWeldedToPlateColector(connectedBeam, plateColector, isCuttedBySolid);
                plateColector.Add(new Point3D());
            }
            else
            {
                cutParamModified |= AddSolidCuttedToPlateColector(connectedBeam, plateColector);
                if (!cutParamModified)
                {
                    plateColector.Add(new Point3D());
                }
            }

            // Example: an ended beam whose box spans X -0.42 to 0 gives Length 0.42; with
            // extension 0.08 this gives V2 = 0.5.
            if (connectedBeam.IsEnded())
            {
                defLenght.Length = Math.Round(Math.Abs(plateColector.Min.X), 3);
            }
            else
            {
                defLenght.Length = Math.Round(Math.Abs(plateColector.Max.X), 3);
            }

            double lenght = defLenght.Length + defLenght.ExtensionPerSide;
            // A stacked beam below the 0.15 minimum: Length 0.42 with extension 0.08 gives 0.42 +
            // 0.15 = 0.57.
            if (connectedBeam.IsStacked())
            {
                if (DoubleUtil.IsLess(defLenght.ExtensionPerSide, StackingBoltsAdditionalV, 1e-10))
                {
                    lenght = defLenght.Length + StackingBoltsAdditionalV;
                }
            }

            if (!cutParamModified)
            {
                lenght = CalculateDefaultExtension(connectedBeam, context);
            }
            defLenght.V2 = Math.Max(lenght, 0.01);

            return defLenght;
        }

        /// <summary>
        /// Fallback used when nothing in the connection touches the beam. V is 2 for a begin beam
        /// and 1 otherwise. The result is the larger of three quarters of the context DefaultLength
        /// times V and twice the larger section dimension times V. A zero DefaultLength is first
        /// replaced by twice the larger dimension. Example: a 0.3 by 0.15 section then gives 0.45 *
        /// V against 0.6 * V, so 0.6 for an end beam and 1.2 for a begin beam.
        /// </summary>
        private static double CalculateDefaultExtension(IConnectedBeam connectedBeam, IScriptExecutionContext context)
        {
            double V = 1.0;
            if (connectedBeam.IsBeginedBeam())
            {
                V = 2.0;
            }

            ICrossSection css = connectedBeam.CrossSection;
            double defaultLenght = 0;
            double extension = context.DefaultLength;
            Rect rect;
            if (DoubleUtil.IsZero(extension, 1e-9))
            {
                rect = css.GetBoundingRect();
                extension = 2 * Math.Max(rect.Height, rect.Width);
            }

            defaultLenght = 3 * extension * V / 4;

            rect = css.GetBoundingRect();
            double defDefaultLenght = 2 * Math.Max(rect.Height, rect.Width) * V;

            return Math.Max(defDefaultLenght, defaultLenght);
        }

        /// <summary>
        /// Adds both end points of the first segment of each weld edge, transformed into the given
        /// LCS; further segments of the edges are not read.
        /// </summary>
        private static void AddWeldEdges(IMatrix44 matrix, IWeld weld, BoundingBox3D colector)
        {
            colector.Add(matrix.TransformToLCS(weld.Geometry.FirstEdge.GetSegment(0).StartPoint.ToPoint3D()));
            colector.Add(matrix.TransformToLCS(weld.Geometry.FirstEdge.GetSegment(0).EndPoint.ToPoint3D()));
            colector.Add(matrix.TransformToLCS(weld.Geometry.SecondEdge.GetSegment(0).StartPoint.ToPoint3D()));
            colector.Add(matrix.TransformToLCS(weld.Geometry.SecondEdge.GetSegment(0).EndPoint.ToPoint3D()));
        }

        /// <summary>
        /// Returns true if any weld was seen. A stacked beam, which must be a ConnectedBeam, adds
        /// all its own weld edges to the box. Otherwise every weld of every connection plate is
        /// checked. A stiffener whose weld placement is not Both is recorded in addedPlates with
        /// its weld-box X extent instead of entering the box. Widener welds are ignored, and other
        /// plate welds go into the box. A weld whose second part is not a plate still sets the
        /// result.
        /// </summary>
        private static bool GetCutterPlates(IConnectedBeam connectedBeam, BoundingBox3D colector, double extensionPerSide, out List<Tuple<IPlate, double, double>> addedPlates)
        {
            var matrix = GetBeamLcs(connectedBeam);
            addedPlates = new List<Tuple<IPlate, double, double>>();
            bool updateParam = false;
            if (connectedBeam.IsStacked())
            {
                ConnectedBeam stackedBeam = connectedBeam as ConnectedBeam;
                if (stackedBeam.Welds != null && stackedBeam.Welds.Any())
                {
                    updateParam = true;
                    foreach (IWeld weld in stackedBeam.Welds)
                    {
                        AddWeldEdges(matrix, weld, colector);
                    }
                }
            }
            else
            {
                foreach (IPlate plate in connectedBeam.Connection.Plates)
                {
                    foreach (IWeld weld in plate.Welds)
                    {
                        updateParam = true;
                        IPlate cutter = weld.ConnectedParts[1] as IPlate;
                        if (cutter == null)
                        {
                            continue;
                        }

                        if ((cutter.Type & PlateType.Stiffener) == PlateType.Stiffener && weld.Placement != WeldLinePlacemet.Both)
                        {
                            BoundingBox3D plateBox = new BoundingBox3D();
                            AddWeldEdges(matrix, weld, plateBox);

                            double dist0, dist1;
                            // The order of the two X values depends on IsEnded: Min then Max for
                            // ended beams, Max then Min otherwise. ModifyLengthOfBeams compares
                            // Item2 with the length and Item3 with the start point's X.
                            if (connectedBeam.IsEnded())
                            {
                                dist0 = Math.Round(plateBox.Min.X, 3);
                                dist1 = Math.Round(plateBox.Max.X, 3);
                            }
                            else
                            {
                                dist0 = Math.Round(plateBox.Max.X, 3);
                                dist1 = Math.Round(plateBox.Min.X, 3);
                            }

                            addedPlates.Add(Tuple.Create(cutter, dist0, dist1));
                        }
                        else if ((cutter.Type & PlateType.Widener) != PlateType.Widener)
                        {
                            AddWeldEdges(matrix, weld, colector);
                        }
                    }
                }
            }

            return updateParam;
        }

        /// <summary>
        /// Returns true when points were added from any opening or any qualifying outline segment.
        /// Opening points, including arc intermediate points, always enter the box. Outline edges
        /// are inspected only when the outline Count is at least 5 or the beam is cut by a solid.
        /// </summary>
        private static bool AddWeldedToPlateColector(IConnectedBeam connectedBeam, BoundingBox3D colector, bool isCuttedBySolid)
        {
            var matrix = GetBeamLcs(connectedBeam);
            StraightLine line = connectedBeam.StraightLine;
            double beamLength = GeomOperation.GetLength(connectedBeam.Axis);

            bool returnValue = false;

            foreach (IPlate plate in connectedBeam.Connection.Plates)
            {
                foreach (IPolyLine3D opening in plate.MappedRegion.Openings)
                {
                    returnValue = true;
                    foreach (ISegment3D segment in opening.Segments)
                    {
                        colector.Add(matrix.TransformToLCS(segment.StartPoint));
                        colector.Add(matrix.TransformToLCS(segment.EndPoint));
                        if (segment.SegmentType == SegmentType.CircArc)
                        {
                            IArcSegment3D arc = segment as IArcSegment3D;
                            colector.Add(matrix.TransformToLCS(arc.IntermediatePoint));
                        }
                    }
                }

                IPolyLine3D outline = plate.MappedRegion.Outline;
                if (outline.Count < 5 && !isCuttedBySolid)
                {
                    continue;
                }

                // Both planes are normal to the beam direction and pass through the start and end
                // of the first axis segment. Only outline segments parallel to the beam within
                // 0.01 are considered.
                Plane3D endPlane = new Plane3D(connectedBeam.Axis.GetSegment(0).EndPoint.ToPoint3D(), line.Direction);
                Plane3D startPlane = new Plane3D(connectedBeam.Axis.GetSegment(0).StartPoint.ToPoint3D(), line.Direction);
                foreach (ISegment3D segment in outline.Segments)
                {
                    StraightLine segmentLine = new StraightLine(segment);
                    if (!GeomOperation.IsCollinear(segmentLine.Direction, line.Direction, 0.01))
                    {
                        continue;
                    }

                    Point3D start = segment.StartPoint.ToPoint3D();
                    Point3D end = segment.EndPoint.ToPoint3D();
                    // For one-sided beams, a segment with one end on the end plane (within 0.001)
                    // contributes its other end. A segment touching neither plane contributes the
                    // end nearer to the end plane.
                    if (!connectedBeam.IsBeginedBeam())
                    {
                        double distStart = Math.Abs(GeomOperation.GetSignedDistance(endPlane, ref start));
                        double distEnd = Math.Abs(GeomOperation.GetSignedDistance(endPlane, ref end));
                        if (DoubleUtil.IsLess(distStart, 0.001, 1e-10))
                        {
                            returnValue = true;
                            colector.Add(matrix.TransformToLCS(end));
                        }
                        else if (DoubleUtil.IsLess(distEnd, 0.001, 1e-10))
                        {
                            returnValue = true;
                            colector.Add(matrix.TransformToLCS(start));
                        }
                        else
                        {
                            returnValue = true;
                            IPoint3D nearest = new IPoint3D[] { segment.StartPoint, segment.EndPoint }
                                .OrderBy(p => Math.Abs(GeomOperation.GetSignedDistance(endPlane, p)))
                                .First();
                            colector.Add(matrix.TransformToLCS(nearest));
                        }
                    }
                    else if (!DoubleUtil.AreEqual(GeomOperation.GetLength(segment), beamLength, 0.001))
                    {
                        // For begin beams, segments as long as the whole axis are skipped. Each
                        // other segment contributes the end opposite to the one lying on the end
                        // plane, or else on the start plane. It contributes nothing if neither end
                        // touches a plane.
                        double startToEndPlane = Math.Abs(GeomOperation.GetSignedDistance(endPlane, ref start));
                        double endToEndPlane = Math.Abs(GeomOperation.GetSignedDistance(endPlane, ref end));
                        double startToStartPlane = Math.Abs(GeomOperation.GetSignedDistance(startPlane, ref start));
                        double endToStartPlane = Math.Abs(GeomOperation.GetSignedDistance(startPlane, ref end));
                        if (DoubleUtil.IsLess(startToEndPlane, 0.001, 1e-10))
                        {
                            returnValue = true;
                            colector.Add(matrix.TransformToLCS(end));
                        }
                        else if (DoubleUtil.IsLess(endToEndPlane, 0.001, 1e-10))
                        {
                            returnValue = true;
                            colector.Add(matrix.TransformToLCS(start));
                        }
                        else if (DoubleUtil.IsLess(startToStartPlane, 0.001, 1e-10))
                        {
                            returnValue = true;
                            colector.Add(matrix.TransformToLCS(end));
                        }
                        else if (DoubleUtil.IsLess(endToStartPlane, 0.001, 1e-10))
                        {
                            returnValue = true;
                            colector.Add(matrix.TransformToLCS(start));
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns false when the beam has no cuts. Otherwise the four corners of the circumscribed
        /// box's cross-section at local X 0 are projected along the beam direction onto each cut
        /// plane. The hit points extend the box in the beam's own Lcs, not the one from GetBeamLcs.
        /// </summary>
        private static bool AddSolidCuttedToPlateColector(IConnectedBeam connectedBeam, BoundingBox3D colector)
        {
            bool returnValue = false;
            if (!connectedBeam.Cuts.Any())
            {
                return returnValue;
            }

            returnValue = true;
            StraightLine line = connectedBeam.StraightLine;
            List<Point3D> corners = new List<Point3D>(4);
            ICircumscribedBox box = connectedBeam.CircumscribedBox;
            IMatrix44 lcs = connectedBeam.Lcs;
            corners.Add(lcs.TransformToGCS(new Point3D(0d, box.Min.Y, box.Min.Z)));
            corners.Add(lcs.TransformToGCS(new Point3D(0d, box.Max.Y, box.Min.Z)));
            corners.Add(lcs.TransformToGCS(new Point3D(0d, box.Min.Y, box.Max.Z)));
            corners.Add(lcs.TransformToGCS(new Point3D(0d, box.Max.Y, box.Max.Z)));

            foreach (ICut cut in connectedBeam.Cuts)
            {
                Plane3D plane = cut.Plane;
                foreach (Point3D corner in corners)
                {
                    Point3D intersection = GeomOperation.GetIntersection(plane, corner, line.Direction);
                    colector.Add(lcs.TransformToLCS(intersection));
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns true if the beam has any fastener grid. Each connector position is converted
        /// from the grid LCS to global coordinates and then to the beam LCS. The bearing-region
        /// vertices cached for the grid by GetDefaultLength, if any, are added as well.
        /// </summary>
        private bool GetFastenerGrids(IConnectionModel model, IConnectedBeam connectedBeam, BoundingBox3D colector)
        {
            var matrix = GetBeamLcs(connectedBeam);
            var fastenerGrids = model.GetAllFastenerGrids(connectedBeam);
            bool updateParam = fastenerGrids != null && fastenerGrids.Any();
            foreach (IFastenerGrid grid in fastenerGrids)
            {
                foreach (IConnector connector in grid.Connectors)
                {
                    colector.Add(matrix.TransformToLCS(grid.Lcs.TransformToGCS(connector.Position.ToPoint3D())));
                }

                List<Point3D> verices = null;
                if (GridVerices.TryGetValue(grid.Id, out verices))
                {
                    foreach (var v in verices)
                    {
                        colector.Add(matrix.TransformToLCS(v));
                    }
                }
            }

            return updateParam;
        }
    }
}
