using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.GraphicEntities;
using CI.Math;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Commands
{
    /// <summary>
    /// Defines the <see cref="CutCommand" />.
    /// </summary>
    public partial class CutCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Defines the <see cref="CutLine" />.
        /// </summary>
        private sealed class CutLine
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CutLine"/> class.
            /// </summary>
            public CutLine()
            {
            }

            /// <summary>
            /// Gets or sets the Plates.
            /// </summary>
            public IList<IPlate> Plates { get; set; }

            /// <summary>
            /// Gets or sets the Geometry.
            /// </summary>
            public IRegion2D Geometry { get; set; }
        }

        /// <summary>
        /// Cuts the completely cut beam by the solids of the partially cut beam.
        /// </summary>
        /// <param name="connectionModel">The connectionModel<see cref="IConnectionModel"/>.</param>
        /// <param name="context">The context<see cref="IScriptExecutionContext"/>.</param>
        /// <param name="Type">The Type<see cref="ICutBeamByBeamParam"/>.</param>
        /// <param name="completelyCutBeam">The CutBeam<see cref="IConnectedBeam"/>.</param>
        /// <param name="partiallyCutBeam">The partiallyCutBeam<see cref="IConnectedBeam"/>.</param>
        internal static void CutBeamByBeam(IConnectionModel connectionModel, IScriptExecutionContext context, ICutBeamByBeamParam Type, IConnectedBeam completelyCutBeam, IConnectedBeam partiallyCutBeam)
        {
            foreach (var item2 in completelyCutBeam.GetSolidBlocks())
            {
                var targetMesh = GraphicEntityFactory.CreateMesh();
                targetMesh.FillMesh(item2.Geometry);
                GraphicFactory.ProcessVertices();
                var searchPoint = completelyCutBeam.Front.GetPoint3D();
                foreach (var cuttingBlock in partiallyCutBeam.GetSolidBlocks())
                {
                    var cuttingMesh = GraphicEntityFactory.CreateMesh();
                    cuttingMesh.FillMesh(cuttingBlock.Geometry);
                    IMesh[] results = targetMesh.CreateBooleanDifference(cuttingMesh, 0d);
                    if (results != null && results.Any())
                    {
                        // keep the part that reaches farthest from the beam front
                        int index = 0;
                        // Starting at zero leaves index 0 selected when no vertex lies farther
                        // than zero, and on ties the earlier result stays selected because the
                        // comparison is strict.
                        double maxDistance = 0d;
                        for (int i = 0; i < results.Count(); i++)
                        {
                            foreach (var point in results[i].Geometry.Vertices)
                            {
                                // Distance is measured from the beam front, so the kept piece is
                                // the one holding the single vertex farthest from it, not the
                                // largest piece.
                                var distance = searchPoint - (point as Point3D);
                                if (maxDistance < distance.Magnitude)
                                {
                                    maxDistance = distance.Magnitude;
                                    index = i;
                                }
                            }
                        }

                        // The remainder becomes the target for the next cutting block, so every
                        // block of the partially cut beam is subtracted in turn.
                        targetMesh = results[index];
                    }
                }

                // One cut is recorded per solid block of the cut beam, each listing every solid of
                // the other beam.
                completelyCutBeam.Cuts.Add(new BeamCut(partiallyCutBeam.GetSolidBlocks().Select(SolidSurfaceMeshOf).ToList(), '-', Type.Name, false));
                // The block geometry is written back only after all cutting blocks have been
                // applied.
                item2.Geometry = targetMesh.Geometry;
            }
        }

        /// <summary>
        /// The CutBeamByPlane.
        /// </summary>
        /// <param name="connectionModel">The connectionModel<see cref="IConnectionModel"/>.</param>
        /// <param name="context">The context<see cref="IScriptExecutionContext"/>.</param>
        /// <param name="Type">The Type<see cref="ICutBeamByBeamParam"/>.</param>
        /// <param name="completelyCutBeam">The CutBeam<see cref="IConnectedBeam"/>.</param>
        /// <param name="partiallyCutBeam">The partiallyCutBeam<see cref="IConnectedBeam"/>.</param>
        internal static void CutBeamByPlane(IConnectionModel connectionModel, IScriptExecutionContext context, ICutBeamByBeamParam Type, IConnectedBeam completelyCutBeam, IConnectedBeam partiallyCutBeam)
        {
            // Closer minimum distance selects the centre-line-only intersection and, below, the
            // reversed plane normal.
            var centerLineOnly = Type.MinDistance == DistanceComparison.Closer;
            // intersect the beams - get the cutting plane of the intersecting beam
            CalculateExtensionForCutting.GetInterceptionPlane(partiallyCutBeam, completelyCutBeam, centerLineOnly, addIntersected: true, out Plane3D p, out ICollection<IPlate> _);

            // A null plane means the beams do not intersect, and the beam is left uncut.
            if (p == null)
                return; // no intersection - the command should not be here  

            var origin = completelyCutBeam.Front;
            var front = completelyCutBeam.GetMatrix();
            origin = front.Transform(origin);

            var direction = completelyCutBeam.axis.Direction;
            // The beam direction is offset by the matrix origin before transforming, so the X read
            // back is its component along the local X axis; with a unit direction lying on that
            // axis the shift is 5.
            var shiftValue = Math.Abs(front.Transform(new Point3D(direction.X + front.Origin.X, direction.Y + front.Origin.Y, direction.Z + front.Origin.Z)).X) * 5;

            foreach (var block in completelyCutBeam.GetSolidBlocks())
            {
                var targetMesh = GraphicEntityFactory.CreateMesh();
                // find vertices that should be changed
                for (int i = 0; i < block.Geometry.Vertices.Count; i++)
                {
                    var v = block.Geometry.Vertices[i];
                    var point = front.Transform(v);
                    // Only vertices whose local X matches the front within 5e-4 count as front
                    // vertices; all others are left unchanged.
                    if (!point.X.IsEqual(origin.X, 5e-4)) // not front vertex
                        continue;

                    // Front vertices are moved along local X by the shift, changing the block
                    // geometry itself before the mesh is filled from it, so the solid reaches past
                    // the cutting plane before the plane cut is applied.
                    block.Geometry.Vertices[i] = front.InverseTransform(new Point3D(point.X + shiftValue, point.Y, point.Z));
                }

                targetMesh.FillMesh(block.Geometry);

                var p3 = new Vector3D(p.NormalVector);
                // When only the centre line is used the normal is reversed, which changes the side
                // of the plane the Boolean operation keeps.
                var diff = centerLineOnly ? -p3 : p3;
                GALVENO.GraphlorlaNex.IPlane plane = GraphicEntityFactory.CreatePlane(new Point3D(p.PointOnPlane), diff);
                targetMesh = targetMesh.CreateBooleanOperation(plane);

                // As in the beam-by-beam cut, one cut is added per solid block, here built from
                // copies of the other beam's solids.
                completelyCutBeam.Cuts.Add(new BeamCut(partiallyCutBeam.GetSolidBlocks().Select(SolidSurfaceMeshOfCopy).ToList(), '-', Type.Name, false));
                block.Geometry = targetMesh.Geometry;
            }
        }

        /// <summary>
        /// Defines the <see cref="PartsHolder" />.
        /// </summary>
        private sealed class PartsHolder
        {
            /// <summary>
            /// Gets or sets the Parts.
            /// </summary>
            public IList<CutLine> Parts { get; set; }
        }

        /// <summary>
        /// Defines the <see cref="CutResult" />.
        /// </summary>
        private sealed class CutResult
        {
            /// <summary>
            /// Gets or sets the ModifiedPlate.
            /// </summary>
            public IPlate ModifiedPlate { get; set; }

            /// <summary>
            /// Gets or sets the Cut.
            /// </summary>
            public IList<IPolyLine3D> Cut { get; set; }
        }

        /// <summary>
        /// Only Cross and OverlapCross count as a coincident intersection; every other result is
        /// rejected.
        /// </summary>
        internal static bool IsCoincidentIntersection(IntersectionResults result)
        =>
                                    result == IntersectionResults.Cross
            ||                      result == IntersectionResults.OverlapCross;

        /// <summary>
        /// Segments match in either orientation, with each end point compared within 1E-05.
        /// </summary>
        internal static bool AreSegmentsCoincident(ISegment3D first, ISegment3D second)
        =>
        (first.StartPoint.IsEqual(second.StartPoint, 1E-05)
        && first.EndPoint.IsEqual(second.EndPoint, 1E-05))
        || (first.StartPoint.IsEqual(second.EndPoint, 1E-05)
        && first.EndPoint.IsEqual(second.StartPoint, 1E-05));

        private sealed partial class CutOutline : ConnectedBeam
        {
            internal CutOutline(IPlate plate, IPolyLine3D axis = null) : base(null)
            {
                // The single plate is stored under key 1, and when no axis is given one is built
                // from it.
                this.Plates.Add(1, plate);
                if (axis == null)
                {
                    axis = BuildCutLine(plate);
                }
                SetStructuralMember(axis);
                SetCrossSection(BuildTransform(plate, axis));
            }
            internal CutOutline(IEnumerable<IPlate> plates, IPolyLine3D axis) : base(null)
            {
                int index = 0;
                foreach (var item in plates)
                {
                    // Plates get consecutive keys starting at 1 in enumeration order.
                    this.Plates.Add(++index, item);
                }
                SetStructuralMember(axis);
                // The cross-section transform is taken from the first plate only, so the sequence
                // must not be empty.
                SetCrossSection(BuildTransform(plates.First(), axis));
            }
        }
        private struct CrossingPoint
        {
            public int First;
            public int Second;
            public CrossingPoint(int first, int second)
            {
                First = first;
                Second = second;
            }
        }
    }
}
