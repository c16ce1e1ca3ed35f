/*
 * Builds the cross-section data record that describes a connected beam, and classifies how a
 * secondary beam meets its bearing member. The bearing member's CssClass picks two lists of
 * half-axis directions. DetermineConnectionDirection tries the first list as Directed and, only if
 * none matches, the second list as AgainstDirected. TestHalfaxisAlignment checks one direction
 * and, on a match, writes the result onto the secondary member. If neither list matches, the
 * work-plane directions are compared. The outcome always lives in
 * secondaryMember.ConnectedBeamDirectionOrientation, and the method returns that value.
 */
namespace SyneLin.Connections.Topology
{
    using GALVENO.Geometry3D;
    using GALVENO.PresentationStrategy.Viewer;
    using GALVENO.StructModel.Libraries.CrossSection;
    using System.Collections.Generic;
    using System.Linq;
    using SyneLin.Connections.Model;
    using SyneLin.Connections.Services;
    using SyneLin.OpenModel;
    using SyneLin.OpenModel.Connection;
    using PrideZa.ConDesignProposer.Common;
    using MediaVector3D = System.Windows.Media.Media3D.Vector3D;
    using Point3D = System.Windows.Media.Media3D.Point3D;
    /// <summary>
    /// ConTypologyFactory classifies types of beams according to their spacial position and assigns them to the position places according to the CSection/CSS
    /// </summary>
    public partial class ConTypologyFactory
    {
        /// <summary>
        /// Gets the member defined as <see cref="CssClass.BearingMember"/> in this typology.
        /// </summary>
        public ClassifiedBeam BearingMember => Beam;

        /// <summary>
        /// List of connected beams in order which corresponds to CSS
        /// </summary>
        public List<(int ConnectedBeamNumber, int CssNumber, string BeamName, ClassifiedBeam ClassifiedBeam)> OrderizedConnectedBeams => beamEntries;

        /// <summary>
        /// Gets matrix to transform a point from joint coordinate system to the ball coordinate system
        /// </summary>
        public IMatrix44 BallMatrix => ballMatrix;

        private PrideZa.ConDesignProposer.Common.CssData BuildCssData(IConnectedBeam beam)
        {
            var cssData = PrideZa.ConDesignProposer.Common.CssData.Create();
            // The caller's cross-section type is converted to the open type; its string form
            // becomes Section, and its bolting-line count decides the integrality.
            var member = Convert.CallerToOpenType(beam.GetCrossSectionInternal().GetCrossSectionType());
            cssData.Section = member.ToString();
            int shape = member.GetNumOfBoltingLines();
            // Exactly one bolting line gives SINGLE_RANGE; any other count, including zero, gives
            // DOUBLE_RANGE.
            cssData.Integrality = shape == 1 ? PrideZa.ConDesignProposer.Common.IntegralityType.SINGLE_RANGE : PrideZa.ConDesignProposer.Common.IntegralityType.DOUBLE_RANGE;
            cssData.BottomFlangeTaken = beam.BottomFlangePlateTaken();
            // Top and bottom cross-joint horizontal stiffener plates are counted separately and
            // then summed, so 2 top plates and 1 bottom plate give HorizontalStiffeners = 3.
            var topFlangePlates = beam.GetAssemblyPlatesInternal().Where(p => p.PlateType == PlateType.CrossJointTopHorizontalStiffener);
            var botFlangePlates = beam.GetAssemblyPlatesInternal().Where(p => p.PlateType == PlateType.CrossJointBottomHorizontalStiffener);
            var cnt1 = topFlangePlates?.Count();
            var cnt2 = botFlangePlates?.Count();
            cssData.HorizontalStiffeners = (cnt1 ?? 0) + (cnt2 ?? 0);
            cssData.VerticalStiffeners = beam.GetAssemblyPlatesInternal().Where(p => p.PlateType == PlateType.CrossJointVerticalStiffener)?.Count() ?? 0;
            // Length and width come from the work plane returned by GetWorkPlane(false) and are
            // narrowed from the work plane's values to float.
            var w = beam.GetWorkPlane(false);
            cssData.Length = (float)w.Length;
            cssData.Width = (float)w.Width;
            // BeamSnip is set to value 1 when the beam's vertexes do not meet the plane, and to 0
            // otherwise.
            cssData.BeamSnip = (BeamSnip)(beam.VertexesDontMeetPlane() ? 1 : 0);
            return cssData;
        }

        private (PrideZa.ConDesignProposer.Common.ConnectionDirection ConnectionDirection, Halfaxis Halfaxis) DetermineConnectionDirection(ClassifiedBeam bearingMember, ClassifiedBeam secondaryMember)
        {
            // The orientation is reset first, so a beam that matches no half-axis and is not
            // parallel returns (DoesntMatter, NotSpecified) rather than a value from an earlier
            // call.
            secondaryMember.ConnectedBeamDirectionOrientation = (ConnectionDirection.DoesntMatter, Halfaxis.NotSpecified);
            List<(Halfaxis Halfaxis, Vector3D Vector)> directions;
            List<(Halfaxis Halfaxis, Vector3D Vector)> colDirections;
            // Column tries bottom and top central directions as Directed and top flange directions
            // as AgainstDirected. DownFromCol moves the top central directions into the
            // AgainstDirected list. Every other class uses bottom central directions, then top
            // central directions.
            switch (bearingMember.CssClass)
            {
                case CssClass.Column:
                    {
                        directions = bearingMember.BottomCentralDirections.Concat(bearingMember.TopCentralDirections).ToList();
                        colDirections = bearingMember.TopFlangesDirections;
                        break;
                    }
                case CssClass.DownFromCol:
                    {
                        directions = bearingMember.BottomCentralDirections;
                        colDirections = bearingMember.TopCentralDirections.Concat(bearingMember.TopFlangesDirections).ToList();
                        break;
                    }
                case CssClass.BearingMember:
                default:
                    {
                        directions = bearingMember.BottomCentralDirections;
                        colDirections = bearingMember.TopCentralDirections;
                        break;
                    }
            }

            bool isSet = false;
            // The first direction that passes wins, so list order decides the half-axis when
            // several would match.
            for (int i = 0; i < directions.Count; i++)
            {
                (Halfaxis, Vector3D) dir = directions[i];
                isSet = TestHalfaxisAlignment(bearingMember, secondaryMember, dir, ConnectionDirection.Directed);
                if (isSet)
                {
                    break;
                }
            }

            if (!isSet)
            {
                // This list is tried only when no Directed candidate matched; a match here records
                // AgainstDirected.
                for (int j = 0; j < colDirections.Count; j++)
                {
                    (Halfaxis, Vector3D) dir = colDirections[j];
                    isSet = TestHalfaxisAlignment(bearingMember, secondaryMember, dir, ConnectionDirection.AgainstDirected);
                    if (isSet)
                    {
                        break;
                    }
                }
            }

            if (!isSet)
            {
                MediaVector3D vbm = bearingMember.GetWorkplane().Direction;
                MediaVector3D vsm = secondaryMember.GetWorkplane().Direction;
                // Last resort: when the absolute dot product of the two work-plane directions
                // equals 1 within 1e-10, the orientation becomes Perpendicular with no half-axis.
                if (System.Math.Abs(MediaVector3D.DotProduct(vbm, vsm)).IsAlmostEqualTo(1, 1e-10))
                {
                    secondaryMember.ConnectedBeamDirectionOrientation = (ConnectionDirection.Perpendicular, Halfaxis.NotSpecified);
                }
            }

            return secondaryMember.ConnectedBeamDirectionOrientation;
        }

        private bool TestHalfaxisAlignment(ClassifiedBeam bearingMember, ClassifiedBeam secondaryMember, (Halfaxis Halfaxis, Vector3D Vector) currentDirection, ConnectionDirection connectionDirection)
        {
            (Halfaxis Halfaxis, Vector3D Vector) dir = currentDirection;

            // The secondary member's axis is normalized so that its angle to the projection
            // depends only on direction.
            StraightLine ab = secondaryMember.GetWorkplane();

            Vector3D vectorAlongMember;
            {
                var v = ab.Direction.GetVector3D();
                vectorAlongMember = v.Normalize;
            }

            Vector3D vectorPerpendicularToBearingMember;
            {
                var v = bearingMember.GetWorkplane().Direction.GetVector3D();
                // The plane normal is the cross product of the half-axis and the bearing member's
                // normalized direction. The plane through the origin therefore contains both
                // vectors.
                vectorPerpendicularToBearingMember = dir.Vector.Cross(v.Normalize);
            }

            Plane3D plane3D = new Plane3D();
            plane3D.Location = new Point3D(0, 0, 0);
            plane3D.Normal = vectorPerpendicularToBearingMember.GetVector3D();

            // The secondary member's direction is reduced to its ProjectBeamDirection result on
            // that plane. Angle measures how far the beam leaves the plane, and angle2 measures
            // how far the projection turns from the half-axis.
            Vector3D point = ProjectBeamDirection(plane3D, secondaryMember);
            // The angle is rounded to 9 decimals, so tiny numerical noise does not push a value
            // that sits on the Degrees5 boundary over it.
            var angle = System.Math.Abs(System.Math.Round(Vector3D.AngleBetween(point, vectorAlongMember), 9));
            var angle2 = Vector3D.AngleBetween(dir.Vector, point);

            // Both tests must pass: the beam's angle to its own projection must not exceed Degrees5,
            // and the projection must point exactly along the half-axis (angle 0).
            if ((angle < Degrees5 || angle.IsAlmostEqualTo(Degrees5, 1e-06)) && angle2.IsAlmostEqualTo(0, 1e-10))
            {
                // Only a passing test mutates the secondary member; a failing test leaves its
                // current orientation untouched.
                secondaryMember.ConnectedBeamDirectionOrientation = (connectionDirection, dir.Halfaxis);
                return true;
            }

            return false;
        }
    }
}
