/*
 * Derives a signed magnitude, a principal axis and up to three rotation angles from a 3D load
 * direction vector. Each result is computed on first read and cached in its nullable backing
 * field. The constructor sets the three per-axis zero flags once, and ZeroCount, IsValid,
 * Magnitude, Direction and the angle getters all branch on how many components are zero. Because
 * Vector3D is get-only and the flags never change, the caches cannot go stale. Angles are produced
 * only when at least two components are nonzero; otherwise all three stay 0.
 */
using MathNet.Spatial.Euclidean;
using System;
using ModelExchanger.AnalysisDataModel.Enums;
using Infrastructure.Geometry;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load
{
    /// <summary>
    /// LoadRotationToSen
    /// </summary>
    public class LoadRotationToSen
    {
        /// <summary>
        /// Each nullable field caches one computed property: null means not yet computed, and
        /// nothing resets it.
        /// </summary>
        private double? magnitude;
        private ActionDirection? direction;
        private double? rx;
        private double? ry;
        private double? rz;
        private long? zeroCount;

        /// <summary>
        /// Precision
        /// </summary>
        public double Precision { get; set; } = 0.000001;

        /// <summary>
        /// LoadRotationToSen
        /// </summary>
        /// <param name="vector3D"></param>
        public LoadRotationToSen(Vector3D vector3D)
        {
            this.Vector3D = CSInfrastructure.CodeContracts.Guard.IsNotNull(vector3D, nameof(vector3D));
            // The flags use Precision as it is during construction. A Precision set later,
            // including in an object initializer (which runs after the constructor), does not
            // change them.
            IsXZero = GeometryUtils.IsZero(Vector3D.X, Precision);
            IsYZero = GeometryUtils.IsZero(Vector3D.Y, Precision);
            IsZZero = GeometryUtils.IsZero(Vector3D.Z, Precision);
        }

        /// <summary>
        /// Magnitude of vector
        /// </summary>
        public double Magnitude
        {
            get
            {
                if (magnitude.HasValue)
                {
                    return magnitude.Value;
                }

                // Length is never negative, so the sign is added only for the single-axis case
                // below. Example: (0, 0, -5) has ZeroCount 2 and a negative Z, so Magnitude is -5,
                // while (3, -4, 0) has ZeroCount 1 and stays 5.
                magnitude = Vector3D.Length;

                if(ZeroCount == 2)
                {
                    if((!IsXZero && Vector3D.X < 0) || (!IsYZero && Vector3D.Y < 0) || (!IsZZero && Vector3D.Z < 0))
                    {
                        magnitude *= -1;
                    }
                }

                return magnitude.Value;
            }
        }

        /// <summary>
        /// Orginal vector
        /// </summary>
        public Vector3D Vector3D { get; }

        /// <summary>
        /// Is valid Sen convertion
        /// </summary>
        public bool IsValid => ZeroCount <= 1;

        /// <summary>
        /// Vector X is zero
        /// </summary>
        public bool IsXZero { get; }

        /// <summary>
        /// Vector Y is zero
        /// </summary>
        public bool IsYZero { get; }

        /// <summary>
        /// Vector Z is zero
        /// </summary>
        public bool IsZZero { get; }

        /// <summary>
        /// LoadDirection
        /// </summary>
        public ActionDirection Direction
        {
            get
            {
                if (direction.HasValue)
                {
                    return direction.Value;
                }

                // Z is the fallback when no component is zero, when only X or only Y is zero, or
                // when all are zero. Examples: (2, 3, 0) gives Y, (0, -7, 0) gives Y and (4, 0, 0)
                // gives X.
                direction = ActionDirection.Z;

                if (ZeroCount == 1 && IsZZero)
                {
                    direction = ActionDirection.Y;
                }

                if(ZeroCount == 2)
                {
                    if (!IsXZero)
                    {
                        direction = ActionDirection.X;
                    }

                    if (!IsYZero)
                    {
                        direction = ActionDirection.Y;
                    }
                }

                return direction.Value;
            }
        }

        /// <summary>
        /// Rx1
        /// </summary>
        public double Rx
        {
            get
            {
                if (rx.HasValue)
                {
                    return rx.Value;
                }

                rx = 0;

                // An invalid vector caches 0 for every angle.
                if(!IsValid)
                {
                    return rx.Value;
                }

                // Example: (0, 1, 1) has only X zero and gives -atan2(1, 1) = -π/4.
                if(ZeroCount == 0 || (ZeroCount == 1 && IsXZero))
                {
                    rx = -Math.Atan2(Vector3D.Y, Vector3D.Z);
                }

                return rx.Value;
            }
        }

        /// <summary>
        /// Ry1
        /// </summary>
        public double Ry
        {
            get
            {
                if (ry.HasValue)
                {
                    return ry.Value;
                }

                ry = 0;

                if (!IsValid)
                {
                    return ry.Value;
                }

                if (ZeroCount == 0)
                {
                    // With no zero component Magnitude is the plain positive length, so X /
                    // Magnitude lies in [-1, 1]. Example: (1, 1, 1) gives asin(1/√3) ≈ 0.6155.
                    ry = Math.Asin(Vector3D.X / Magnitude);
                }

                if (ZeroCount == 1 && IsYZero)
                {
                    // Example: (1, 0, 1) gives atan2(1, 1) = π/4.
                    ry = Math.Atan2(Vector3D.X, Vector3D.Z);
                }

                return ry.Value;
            }
        }

        /// <summary>
        /// Rz1
        /// </summary>
        public double Rz
        {
            get
            {
                if (rz.HasValue)
                {
                    return rz.Value;
                }

                rz = 0;

                if (!IsValid)
                {
                    return 0;
                }

                // Only a vector whose sole zero is Z gets a nonzero Rz; a fully nonzero vector
                // keeps Rz at 0 and carries its rotation in Rx and Ry. Example: (1, 1, 0) gives
                // -atan2(1, 1) = -π/4.
                if (ZeroCount == 1 && IsZZero)
                {
                    rz = -Math.Atan2(Vector3D.X, Vector3D.Y);
                }

                return rz.Value;
            }
        }

        /// <summary>
        /// ZeroCount
        /// </summary>
        public long ZeroCount
        {
            get
            {
                if (zeroCount.HasValue)
                {
                    return zeroCount.Value;
                }

                // Counts components within Precision of zero, from 0 to 3. (0, 0, 0) gives 3,
                // which makes the vector invalid and leaves Magnitude 0 and Direction Z.
                zeroCount = 0;

                if(IsXZero)
                {
                    zeroCount = zeroCount + 1;
                }

                if (IsYZero)
                {
                    zeroCount = zeroCount + 1;
                }

                if (IsZZero)
                {
                    zeroCount = zeroCount + 1;
                }

                return zeroCount.Value;
            }
        }
    }
}
