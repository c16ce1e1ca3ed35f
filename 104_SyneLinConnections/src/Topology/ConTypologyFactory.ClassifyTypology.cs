/*
 * Builds a ConTypology for one connection by picking a column among the filtered beams and
 * classifying every other beam around it. The chosen column and the remaining members are stored
 * in the Beam and Beams fields. The members are split by which side of the column they lie on, and
 * that split fixes the sign of the local x axis. A half-axis and a z direction are then chosen,
 * and the resulting rotation is kept in ballMatrix. ClassifyBeams orders the members with that
 * rotation, the ordered list is numbered into beamEntries, and those entries drive the per-member
 * data. The BeamFilterContext carries the filter and the chosen targets to the delegates used
 * along the way.
 */
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using CI.MathOperations;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.ServiceTypes;
using PrideZa.Diagnostics;
using Media3D = System.Windows.Media.Media3D;

namespace SyneLin.Connections.Topology
{
    public partial class ConTypologyFactory
    {
        /// <summary>
        /// Returns an empty ConTypology when no beam passes the filter. A null filter selects
        /// unclassified beams rather than filtering by index.
        /// </summary>
        public ConTypology ClassifyTypology(IConnectionModel model, IEnumerable<int> filter)
        {
            // The delegates passed to Where, Find and FirstOrDefault read their state from this
            // context, so TargetHalfaxis and TargetDirection must be set on it before those calls
            // run.
            var context = new BeamFilterContext();
            context.AllowedIndices = filter;
            context.Factory = this;

            logger.LogTrace("Input");

            var conTypology = new ConTypology();

            // The ToArray call materialises the resolved beams once, so the column pick and the
            // member list work on the same ClassifiedBeam instances.
            var classifiedBeams = (context.AllowedIndices == null
                ? model.Beams.Where(DelegateCache.Instance.IsBeamUnclassified)
                : model.Beams.Where(context.IsAllowedBeam)).Select(context.ResolveBeam).ToArray();
            Beam = classifiedBeams.Length == 0 ? null : FindClosestBeam(classifiedBeams);
            if (Beam == null)
            {
                logger.LogTrace("Output - no column specified");
                return conTypology;
            }

            // Beams holds every resolved beam except the one the context treats as primary, and it
            // drives every later loop.
            Beams = classifiedBeams.Where(context.IsNotPrimaryBeam).ToList();
            Beam.Axis = GetBeamAxis(Beam);
            Beams?.ForEach(context.AssignBeamGroup);

            //evaluate rotation angle between column axis and global Z
            var rotationAngle = GeomOperation.GetAngle(GeomOperation.Subtract(Beam.Segments[0].StartPoint, Beam.Segments[0].EndPoint), new Vector3D(0, 0, 1));
            // The angle between the column direction (start minus end) and global Z is folded into
            // 0..90° when it lies above 90°, so a column drawn downwards gets the same angle as
            // one drawn upwards, e.g. 135° becomes 45° and 180° becomes 0°.
            if (rotationAngle.IsGreater(Math.PI / 2, 1e-10))
            {
                rotationAngle = Math.PI - rotationAngle;
            }

            rotationAngle = MathServices.RoundToStep(rotationAngle, Angle10Degrees, "");

            BuildBeamTopology(Beam, Beams);

            // Only the normal of this plane is used: the side test measures each member against
            // the column's normalized local x direction.
            var vXAxis = Beam.Beam.Lcs.Direction;
            MathServices.Normalize(ref vXAxis);
            var yzPlane = new GALVENO.Geometry3D.Plane3D
            {
                PointOnPlane = new Media3D.Point3D(0, 0, 0),
                NormalVector = vXAxis,
            };

            var leftBeams = new List<ClassifiedBeam>();
            var rightBeams = new List<ClassifiedBeam>();
            var parallelBeams = new List<ClassifiedBeam>();

            for (int i = 0; i < Beams.Count; i++)
            {
                var beam = Beams[i];
                var planeNormal = new Vector3D(yzPlane.NormalVector);

                // A ConnectedBeam with no underlying beam is built only to derive a local
                // coordinate system from the member's segments.
                var otherEnd = new ConnectedBeam(null);
                otherEnd.Segments = beam.Segments;

                var beamDirection = new Vector3D(otherEnd.Lcs.Direction);
                var direction = beamDirection.Normalized;
                // Acos turns the value from VectorAngleNormalized into normalAngle, the angle
                // between the column x axis and the member direction. The deviation of that angle
                // from 90° measures how far the member leaves the plane.
                var normalAngle = Math.Acos(GALVENO.Geometry3D.VectorFunctions.VectorAngleNormalized(planeNormal, direction));

                var angle = Math.Abs((Math.PI / 2) - normalAngle);

                // A member lying within Degrees5 of the plane counts as parallel. Otherwise a
                // normalAngle below 90° puts it on the +x side (right), and anything else goes on
                // the left.
                if (angle.IsLesser(Degrees5, 1e-10))
                {
                    parallelBeams.Add(beam);
                }
                else if (normalAngle.IsLesser(Math.PI / 2, 1e-10))
                {
                    rightBeams.Add(beam);
                }
                else
                {
                    leftBeams.Add(beam);
                }
            }

            Vector3D xAxisCSRightOrLeft = default(Vector3D);

            // The x axis keeps its sign when no member is on either side or when the left side has
            // more members, and flips when the right side has more. For example, 2 right and 1
            // left gives −x. The equal-count branch is therefore reached only with equal non-zero
            // counts.
            if ((rightBeams.Count == 0 && leftBeams.Count == 0) || rightBeams.Count < leftBeams.Count)
            {
                xAxisCSRightOrLeft = new Vector3D(vXAxis);
            }
            else if (rightBeams.Count > leftBeams.Count)
            {
                xAxisCSRightOrLeft = MathServices.Multiply(new Vector3D(vXAxis), -1);
            }
            else if (rightBeams.Count == leftBeams.Count)
            {
                Vector3D lmax = new Vector3D(vXAxis);
                Vector3D rmax = new Vector3D(Media3D.Vector3D.Multiply(vXAxis, -1));
                Vector3D normal = new Vector3D(0, 0, 1);

                // On a tie, whichever of +x and −x makes the smaller angle with global Z is used.
                // Equal angles, as with a horizontal column, fall to −x.
                double lAngle = Math.Acos(GALVENO.Geometry3D.VectorFunctions.VectorAngleNormalized(lmax, normal));
                double rAngle = Math.Acos(GALVENO.Geometry3D.VectorFunctions.VectorAngleNormalized(rmax, normal));

                if (lAngle.IsLesser(rAngle, 1e-10))
                {
                    xAxisCSRightOrLeft = new Vector3D(vXAxis);
                }
                else
                {
                    xAxisCSRightOrLeft = MathServices.Multiply(new Vector3D(vXAxis), -1);
                }
            }

            xAxisCSRightOrLeft = MathServices.Normalize(xAxisCSRightOrLeft, 1E-12);

            // Each member is tested against the primary half-axes first, then the secondary, then
            // the tertiary. It is added to the first list whose TryAddAlignedBeam accepts it, and
            // a member matching none joins no list.
            var primaryBeams = new List<(ClassifiedBeam, Halfaxis, bool)>();
            var secondaryBeams = new List<(ClassifiedBeam, Halfaxis, bool)>();
            var tertiaryBeams = new List<(ClassifiedBeam, Halfaxis, bool)>();
            foreach (ClassifiedBeam beam in Beams)
            {
                var projectedDirection = ProjectBeamDirection(yzPlane, beam);
                var columnPolyline = Beam.Beam.Polyline;
                if (!TryAddAlignedBeam(beam, projectedDirection, columnPolyline, Beam.PrimaryHalfaxes, ref primaryBeams))
                {
                    if (!TryAddAlignedBeam(beam, projectedDirection, columnPolyline, Beam.SecondaryHalfaxes, ref secondaryBeams))
                    {
                        TryAddAlignedBeam(beam, projectedDirection, columnPolyline, Beam.TertiaryHalfaxes, ref tertiaryBeams);
                    }
                }
            }

            // A default Halfaxis means nothing was chosen from that list. The Prim1 fallback sits
            // inside the outer check, so it applies only after the primary, secondary and tertiary
            // lists have all yielded nothing.
            context.TargetHalfaxis = ChooseHalfaxis(primaryBeams);
            if (context.TargetHalfaxis == default(Halfaxis))
            {
                context.TargetHalfaxis = ChooseHalfaxis(secondaryBeams);
                if (context.TargetHalfaxis == default(Halfaxis))
                {
                    context.TargetHalfaxis = ChooseHalfaxis(tertiaryBeams);
                }

                if (context.TargetHalfaxis == default(Halfaxis))
                {
                    context.TargetHalfaxis = Halfaxis.Prim1;
                }
            }

            // Secondary and tertiary half-axes are appended only when present. The search order is
            // therefore primary, secondary, tertiary, and the first match with the target
            // half-axis supplies yAxis.
            IEnumerable<(Halfaxis, Vector3D)> columnHalfaxes = Beam.PrimaryHalfaxes;
            if (Beam.SecondaryHalfaxes?.Count > 0)
            {
                columnHalfaxes = columnHalfaxes.Concat(Beam.SecondaryHalfaxes);
            }

            if (Beam.TertiaryHalfaxes?.Count > 0)
            {
                columnHalfaxes = columnHalfaxes.Concat(Beam.TertiaryHalfaxes);
            }

            var yAxis = columnHalfaxes.FirstOrDefault(context.MatchesHalfaxis).Item2;
            // The cross product x × y gives the z candidate, and both +z and −z are scored below.
            var zAxis = MathServices.CrossProduct(xAxisCSRightOrLeft, yAxis);

            (Vector3D, double) maxLimit = (zAxis, 0d);
            (Vector3D, double) minLimit = (-1d * zAxis, 0d);

            // Each candidate direction accumulates angle scores from the same members. Equal
            // totals keep +z; otherwise the larger total wins.
            AccumulateBeamAngles(Beams, ref maxLimit);
            AccumulateBeamAngles(Beams, ref minLimit);

            if (maxLimit.Item2 == minLimit.Item2)
            {
                context.TargetDirection = maxLimit.Item1;
            }
            else
            {
                context.TargetDirection = maxLimit.Item2 > minLimit.Item2 ? maxLimit.Item1 : minLimit.Item1;
            }

            context.TargetDirection = MathServices.Normalize(context.TargetDirection, 1E-12);

            // ClassifyBeams uses the rotation built from x, y and the chosen direction, and its
            // results are sorted by GetItemIndex.
            ballMatrix = GALVENO.Geometry3D.VectorFunctions.GetMatrixRotation(xAxisCSRightOrLeft, yAxis, context.TargetDirection);
            var orderedBeams = ClassifyBeams(ballMatrix, Beams).OrderBy(DelegateCache.Instance.GetItemIndex).ToList();

            // Each entry is (1-based position, classified index, string, beam). For example, the
            // third ordered member gets position 3.
            beamEntries = new List<(int, int, string, ClassifiedBeam)>(orderedBeams.Count);
            for (int i = 0; i < orderedBeams.Count; i++)
            {
                var tuple = orderedBeams[i];
                beamEntries.Add((i + 1, tuple.Item1, tuple.Item2, tuple.Item3));
            }

            // The column always takes index 0, and its continuity is either Left or None.
            conTypology.Column.Index = 0;
            conTypology.Column.RotationAngle = rotationAngle;

            conTypology.Column.Continuous = Beam.Beam.IsContinuous()
                    ? ContinuityType.Left
                    : ContinuityType.None;
            conTypology.Column.CssData = BuildCssData(Beam.Beam);
            conTypology.Column.CssData.CssClass = Beam.CssClass;
            conTypology.Column.CroSecType = Beam.Beam.CrossSectionType;

            List<ConnectedMemberData> conMemberData = new List<ConnectedMemberData>(beamEntries.Count);
            for (var i = 0; i < beamEntries.Count; i++)
            {
                // Each entry is mapped back to its member through BeamMatcher, and an exception is
                // thrown when no member matches.
                var matcher = new BeamMatcher();
                matcher.BeamTuple = beamEntries[i];
                var bm = Beams.Find(matcher.MatchesMainBeam);
                if (bm == null)
                {
                    throw new NullReferenceException();
                }

                var connectedMemberData = new ConnectedMemberData();
                // The classified index becomes Index, while the 1-based position is stored in
                // MemberElementCount.
                connectedMemberData.Index = matcher.BeamTuple.Item2;
                connectedMemberData.MemberElementCount = matcher.BeamTuple.Item1;
                connectedMemberData.AnalyticalCrossSectionCode = bm.Beam.CrossSection.Name;

                connectedMemberData.ContinuityType = bm.Beam.IsContinuous() ? ContinuityType.Left : ContinuityType.None;
                connectedMemberData.CssData = BuildCssData(bm.Beam);
                var cssData = connectedMemberData.CssData;
                // Only the CSS class from ClassifyTypology2 is used here.
                var classAndSymmetry = ClassifyTypology2(bm);
                cssData.CssClass = classAndSymmetry.Item1;
                connectedMemberData.CroSecType = bm.Beam.CrossSectionType;
                // The connection direction is taken relative to the column, and only the first
                // item of the result is kept.
                connectedMemberData.ConnectionDirection = DetermineConnectionDirection(Beam, bm).Item1;

                conMemberData.Add(connectedMemberData);
            }

            conTypology.ConnectedMemberData = conMemberData;

            logger.LogTrace("Output");

            return conTypology;
        }
    }
}
