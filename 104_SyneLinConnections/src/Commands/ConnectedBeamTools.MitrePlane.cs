/*
 * Computes a cutting plane, as a Matrix44 frame of a point and two vectors, for trimming one
 * connected beam where it meets another, using both beams' axis lines. Perpendicular beams get a
 * shortcut frame; other angles get a bisecting frame.
 */
using SyneLin.Connections.Model;
using System;
using System.Windows.Media.Media3D;

namespace SyneLin.Connections.Commands
{

    public static partial class ConnectedBeamTools
    {

        /// <summary>
        /// Defines the plane that should be used to cut the modified member at intersection with
        /// the cutting beam.
        /// </summary>
        /// <param name="modifiedMember">The modified.</param>
        /// <param name="cuttingBeam">The cutting beam.</param>
        public static GALVENO.Geometry3D.Matrix44 GetMitrePlane(IConnectedBeam modifiedMember, IConnectedBeam cuttingBeam)
        {
            GALVENO.Geometry3D.StraightLine semilineCutting = cuttingBeam.GetAxis();
            GALVENO.Geometry3D.StraightLine semilineModified = modifiedMember.GetAxis();
            // A cross-product length within 1e-6 of 1 means perpendicular unit directions. The
            // frame then sits midway between the two axis points and takes the cutting beam's
            // local Y and Z axes.
            if (Math.Abs(semilineCutting.Direction.Cross(semilineModified.Direction).Length - 1) < 1e-6)
            {
                Point3D middle = new Point3D(
                    0.5 * (semilineCutting.Point.X + semilineModified.Point.X),
                    0.5 * (semilineCutting.Point.Y + semilineModified.Point.Y),
                    0.5 * (semilineCutting.Point.Z + semilineModified.Point.Z));
                return new GALVENO.Geometry3D.Matrix44(
                    new GALVENO.Geometry3D.Point3D(middle.X, middle.Y, middle.Z),
                    cuttingBeam.LCS.AxisY,
                    cuttingBeam.LCS.AxisZ);
            }

            // The binormal is normal to both directions, and norma lies in their common plane,
            // square to the cutting axis.
            Vector3D binormal = semilineCutting.Direction.Cross(semilineModified.Direction);
            Vector3D norma = semilineCutting.Direction.Cross(binormal);
            Point3D pt3d = semilineCutting.Point + norma;
            // The cutting axis point is shifted along norma, then projected onto the modified axis
            // to get the frame origin.
            Point3D p = GALVENO.Geometry3D.GeomOperation.ProjectToLine(pt3d, ref semilineModified);
            double alpha = Vector3D.AngleBetween(semilineCutting.Direction, semilineModified.Direction);
            // AngleBetween and AxisAngleRotation3D both use degrees. A half-angle turn about the
            // binormal bisects the two directions; at 60° apart, n sits 30° from each.
            Vector3D n = new RotateTransform3D(new AxisAngleRotation3D(binormal, 0.5 * alpha)).Transform(semilineCutting.Direction);
            return new GALVENO.Geometry3D.Matrix44(
                new GALVENO.Geometry3D.Point3D(p.X, p.Y, p.Z),
                new GALVENO.Geometry3D.Vector3D(binormal.X, binormal.Y, binormal.Z),
                new GALVENO.Geometry3D.Vector3D(n.X, n.Y, n.Z));
        }

    }


}
