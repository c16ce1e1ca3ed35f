/*
 * Rotates a 4x4 coordinate system matrix about an axis through the origin by left-multiplying it
 * with an axis-angle rotation matrix.
 */
using System;
using MathNet.Numerics.LinearAlgebra;

namespace PrideZa.CSiLink.Utils
{
    /// <summary>
    /// Extensions for <see cref="Matrix"/>.
    /// </summary>
    static class MatrixExtensions
    {
        public static Matrix<double> RotateCoordinateSystem(this Matrix<double> coordinateSystemMatrix, Vector<double> rotationAxis, double rotationAngle)
        {
            // Starts from a 4x4 identity and fills only the upper 3x3 block, so the fourth row and
            // column keep their identity values and the rotation acts only on the first three rows
            // of the input.
            Matrix<double> rotationMatrix = Matrix<double>.Build.DenseIdentity(4);
            double cosAngle = Math.Cos(rotationAngle);
            double sinAngle = Math.Sin(rotationAngle);
            double oneMinusCosAngle = 1 - cosAngle;
            // Rodrigues' formula, which assumes rotationAxis has unit length and rotationAngle is
            // in radians; for example axis (0,0,1) and angle π/2 give [0,0]=0, [0,1]=-1, [1,0]=1,
            // turning x into y.
            rotationMatrix[0, 0] = cosAngle + oneMinusCosAngle * rotationAxis[0] * rotationAxis[0];
            rotationMatrix[0, 1] = oneMinusCosAngle * rotationAxis[0] * rotationAxis[1] - sinAngle * rotationAxis[2];
            rotationMatrix[0, 2] = oneMinusCosAngle * rotationAxis[0] * rotationAxis[2] + sinAngle * rotationAxis[1];

            rotationMatrix[1, 0] = oneMinusCosAngle * rotationAxis[0] * rotationAxis[1] + sinAngle * rotationAxis[2];
            rotationMatrix[1, 1] = cosAngle + oneMinusCosAngle * rotationAxis[1] * rotationAxis[1];
            rotationMatrix[1, 2] = oneMinusCosAngle * rotationAxis[1] * rotationAxis[2] - sinAngle * rotationAxis[0];

            rotationMatrix[2, 0] = oneMinusCosAngle * rotationAxis[0] * rotationAxis[2] - sinAngle * rotationAxis[1];
            rotationMatrix[2, 1] = oneMinusCosAngle * rotationAxis[1] * rotationAxis[2] + sinAngle * rotationAxis[0];
            rotationMatrix[2, 2] = cosAngle + oneMinusCosAngle * rotationAxis[2] * rotationAxis[2];

            return rotationMatrix * coordinateSystemMatrix;
        }
    }
}
