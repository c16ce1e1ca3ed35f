/*
 * Converts a connected member's direction into two angles. Beta is the plan angle in XY measured
 * from +X, and gamma is minus the inclination out of that plane. Both public entry points take the
 * ray direction, negate it unless the member is continuous, read IsInside from the first
 * descriptor of the related ConnectedDesignMember, and delegate to GetMemberAngles. There,
 * continuous and not inside yields the angles of the negated direction. Taken together, only a
 * continuous member at an interior point keeps the ray direction. The from-end angles equal beta
 * and gamma except for vertical members, where they stay 0.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using GALVENO;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Geometry3D;
using System.Xml.Serialization;
using SyneLin.Connections.Topology;
using Vector3D = System.Windows.Media.Media3D.Vector3D;
namespace SyneLin.BimToConnections.Service
{
    public static class ConnectedMemberTools
    {
        public static void GetConMemberAngles(ITopologicalMember topoBeam, out double beta, out double gamma)
        {
            Vector3D dir1 = topoBeam.Ray.Direction;
            // Vector3D is a struct, so negating the local copy leaves the ray unchanged.
            if (!topoBeam.IsContinuous)
                dir1.Negate();
            {

                beta = 0.0;
                gamma = 0.0;
                bool isInside = false;
                // RelatedBeam must be a ConnectedDesignMember with at least one entry, and only
                // that first entry's IsInside is used.
                isInside = ((ConnectedDesignMember)topoBeam.RelatedBeam).Members.FirstOrDefault().IsInside;
                ConnectedMemberTools.GetMemberAngles(out beta, out gamma, dir1, topoBeam.IsContinuous, isInside,out double _, out double _);
            }
        }

        internal static void GetConMemberAnglesResults(ITopologicalMember topoBeam, out double beta, out double gamma, out double betaFromEnd, out double gammaFromEnd)
        {
           
            Vector3D dir1 = topoBeam.Ray.Direction;
            if (!topoBeam.IsContinuous)
                dir1.Negate();
            {

                beta = 0.0;
                gamma = 0.0;
                betaFromEnd = 0.0;
                gammaFromEnd = 0.0;
                bool isInside = false;
                isInside = ((ConnectedDesignMember)topoBeam.RelatedBeam).Members.FirstOrDefault().IsInside;
                ConnectedMemberTools.GetMemberAngles(out beta, out gamma, dir1, topoBeam.IsContinuous,isInside, out betaFromEnd, out gammaFromEnd);
            }
        }

        private static void GetMemberAngles(out double beta, out double gamma, Vector3D beamDir, bool IsContinuous, bool isInside, out double betaFromEnd, out double gammaFromEnd)
        {
            beta = 0.0;
            gamma = 0.0;
            betaFromEnd = 0.0;
            gammaFromEnd = 0.0;

            var x = beamDir.X.IsZero();
            var y = beamDir.Y.IsZero();
            var z = beamDir.Z.IsZero();
            // A vertical direction keeps beta at 0 and sets gamma to ±π/2: upward (0,0,1) gives
            // -π/2, or +π/2 when the flip applies.
            if (x && y)
            {
                if (beamDir.Z.IsGreater(0))
                {
                    gamma = -Math.PI / 2;
                    if (IsContinuous && !isInside)
                        gamma = Math.PI / 2;
                }
                else
                {
                    gamma = Math.PI / 2;
                    if (IsContinuous && !isInside)
                        gamma = -Math.PI / 2;
                }

            }
            else
            {
                // A direction in the XZ plane gets beta 0 toward +X and π toward -X, and gamma is
                // the slope against |X|. For (1,0,1) without the flip, beta is 0 and gamma is
                // -atan2(1,1) = -π/4; with the flip, beta is π and gamma is π/4.
                if (y) // y == 0                    
                {
                    if (IsContinuous && !isInside)
                    {
                        if (beamDir.X.IsGreater(0))
                        {
                            beta = Math.PI;
                            betaFromEnd = Math.PI;
                        }
                        else
                        {
                            beta = 0.0;
                            betaFromEnd = 0.0;
                        }
                    }
                    else
                    {
                        if (beamDir.X.IsGreater(0))
                        {
                            beta = 0.0;
                            betaFromEnd = 0.0;

                        }
                        else
                        {
                            beta = Math.PI;
                            betaFromEnd = Math.PI;
                        }

                    }

                    if (IsContinuous && !isInside)
                    {
                        gamma = Math.Atan2(beamDir.Z, Math.Abs(beamDir.X));
                        gammaFromEnd = gamma;
                    }
                    else
                    {
                        gamma = -Math.Atan2(beamDir.Z, Math.Abs(beamDir.X));
                        gammaFromEnd = gamma;
                    }

                }
                else
                {
                    // A direction in the YZ plane gets beta π/2 toward +Y and -π/2 toward -Y,
                    // swapped by the flip, and gamma is the slope against |Y|.
                    if (x) // x == 0
                    {
                        if (IsContinuous && !isInside)
                        {
                            if (beamDir.Y.IsGreater(0))
                            {
                                beta = -Math.PI / 2;
                                betaFromEnd = -Math.PI / 2;
                            }
                            else
                            {
                                beta = Math.PI / 2;
                                betaFromEnd = Math.PI / 2;
                            }
                        }
                        else
                        {
                            if (beamDir.Y.IsGreater(0))
                            {
                                beta = Math.PI / 2;
                                betaFromEnd = Math.PI / 2;
                            }
                            else
                            {
                                beta = -Math.PI / 2;
                                betaFromEnd = -Math.PI / 2;
                            }

                        }

                        gamma = -Math.Atan2(beamDir.Z, Math.Abs(beamDir.Y));
                        if (IsContinuous && !isInside)
                            gamma = -gamma;
                        gammaFromEnd = gamma;
                    }
                    else
                    {
                        // In the general case the flip is done by negating the vector; beta is
                        // then its plan angle and gamma minus its elevation. For (1,1,0) beta is
                        // π/4 and gamma is 0; flipped, it becomes (-1,-1,0) and beta is -3π/4.
                        if (IsContinuous && !isInside)
                            beamDir.Negate();
                        beta = Math.Atan2(beamDir.Y, beamDir.X);
                        betaFromEnd = beta;
                        double lenProj = Math.Sqrt(beamDir.Y * beamDir.Y + beamDir.X * beamDir.X);
                        gamma = -Math.Atan2(beamDir.Z, lenProj);
                        gammaFromEnd = gamma;
                    }
                }
            }
        }
    }
}
