using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using GALVENO.Analysis;
using GALVENO.Geometry2D;
using System.Windows;

namespace GALVENO.Common
{
    /// <summary>
    /// Represents linear strain in a plane in the form Strain = Eps + X * EpsY + Y * EpsZ.
    /// </summary>
    [Serializable]
    [Guid("7C007CB8-F9A1-4c94-89AF-CFAEDF7A85C3")]
    [ComVisible(true)]
    [DebuggerDisplay("EpsX={EpsX}, EpsY={EpsY}, EpsZ={EpsZ} (PlaneDeformation)")]    
    public class PlaneDeformation : IPlaneDeformation
    {
        /// <summary>
        /// Creates empty instance.
        /// </summary>
        public PlaneDeformation()
        {

        }

        /// <summary>
        /// Creates instnace using axial and bending strains.
        /// </summary>
        /// <param name="epsX">The X value.</param>
        /// <param name="epsY">The Y value.</param>
        /// <param name="epsZ">The Z value.</param>
        public PlaneDeformation(double epsX, double epsY, double epsZ)
        {
            EpsX = epsX;
            EpsY = epsY;
            EpsZ = epsZ;
        }
        
        /// <summary>
        /// Creates instance using values from another instance.
        /// </summary>
        /// <param name="source">Another instance.</param>
        public PlaneDeformation(PlaneDeformation source)
        {
            EpsX = source.EpsX;
            EpsY = source.EpsY;
            EpsZ = source.EpsZ;
        }        

        /// <summary>
        /// Gets or sets linear strain in an plane.
        /// </summary>
        public double EpsX { get; set; }
        
        /// <summary>
        /// Gets or sets linear strain in an plane.
        /// </summary>
        public double EpsY { get; set; }

        /// <summary>
        /// Gets or sets linear strain in an plane.
        /// </summary>
        public double EpsZ { get; set; }

        /// <summary>
        /// Gets gradient of Eps which is [EpsY, EpsZ].Length.
        /// </summary>
        public double Gradient { get { return Math.Sqrt((EpsY * EpsY) + (EpsZ * EpsZ)); } }

        /// <summary>
        /// Gets neutral axis angle. Or, in other words, angle of line normal to gradient of Eps.
        /// </summary>
        public double NeutralAxisAngle
        {
            get
            {
                // Example: EpsY = 0 and EpsZ = 1 give 0, and EpsY = 1 and EpsZ = 0 give -π/2. With
                // no gradient the angle is reported as 0.
                if (!EpsY.IsZero(1e-9) || !EpsZ.IsZero(1e-9))
                    return Math.Atan2(-EpsY, EpsZ);
                return 0.0d;
            }
        }

        /// <summary>
        /// Gets neutral axis normal angle. Or, in other words, normal to NeutralAxisAngle line.
        /// </summary>
        public double NeutralAxisNormalAngle { get { return NeutralAxisAngle + ((Math.PI) / 2.0); } }

        /// <summary>
        /// Gets distance of neutral line from point (0, 0).
        /// </summary>
        public double NeutralAxisNormal { get { return GetStrainAxisNormal(0); } }

        /// <summary>
        /// Unit vector opposite to the strain gradient, in the direction of decreasing strain. For
        /// example, EpsY = 3 and EpsZ = 4 give (-0.6, -0.8).
        /// </summary>
        public IdaComVector2D Dir
        {
            get
            {
                // With no gradient the direction cannot be normalised, so a fixed (0, 1) is
                // returned.
                if ((EpsY.IsZero(1e-9)) && (EpsZ.IsZero(1e-9)))
                    return new IdaComVector2D(0.0d, 1.0d);

                Vector result = new Vector(-EpsY, -EpsZ);
                result.Normalize();

                return (IdaComVector2D)result;
            }
        }

        /// <summary>
        /// Gets whether the plane deformation is 0.
        /// </summary>
        /// <returns>True, if the plane deformation is 0, otherwise false.</returns>
        public bool IsZero { get { return EpsX.IsZero(1e-15) && EpsY.IsZero(1e-15) && EpsZ.IsZero(1e-15); } }

        /// <summary>
        /// Gets axis deformations.
        /// </summary>
        /// <param name="epsX">The X value retrieved.</param>
        /// <param name="epsY">The Y value retrieved.</param>
        /// <param name="epsZ">The Z value retrieved.</param>
        public void Get(out double epsX, out double epsY, out double epsZ)
        {
            epsX = EpsX;
            epsY = EpsY;
            epsZ = EpsZ;
        }

        /// <summary>
        /// Sets axis deformations.
        /// </summary>
        /// <param name="epsX">The X value retrieved.</param>
        /// <param name="epsY">The Y value retrieved.</param>
        /// <param name="epsZ">The Z value retrieved.</param>
        public void Set(double epsX, double epsY, double epsZ)
        {
            EpsX = epsX;
            EpsY = epsY;
            EpsZ = epsZ;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // Each strain is scaled by 1000 and truncated to int before the XOR.
            return ((int)(this.EpsX * 1000) ^ (int)(this.EpsY * 1000) ^ (int)(this.EpsZ * 1000));
        }
        
        /// <summary>
        /// Gets strain value on a position X, Y.
        /// </summary>
        /// <param name="x">Position x.</param>
        /// <param name="y">Position y.</param>
        /// <returns>The strain.</returns>
        public double GetEps(double x, double y)
        {
            // Example: EpsX 0.001, EpsY 0.002, EpsZ 0 at x = 0.5 give 0.002.
            return this.EpsX + (x * this.EpsY) + (y * this.EpsZ);
        }

        /// <summary>
        /// Gets strain value on a position X, Y.
        /// </summary>
        /// <param name="point">Position coordinates.</param>
        /// <returns>The strain.</returns>
        public double GetEps(IdaComPoint2D point)
        {
            return EpsX + (point.X * EpsY) + (point.Y * EpsZ);
        }

        /// <summary>
        /// Resets strain values.
        /// </summary>
        public void Zero()
        {
            EpsX = 0.0;
            EpsY = 0.0;
            EpsZ = 0.0;
        }

        /// <summary>
        /// Adds another pane deformation values.
        /// </summary>
        /// <param name="plane">Plane deformation.</param>
        public void Add(PlaneDeformation plane)
        {
            // A null plane is ignored and leaves this instance unchanged.
            if (plane != null)
            {
                this.EpsX += plane.EpsX;
                this.EpsY += plane.EpsY;
                this.EpsZ += plane.EpsZ;
            }
        }

        /// <summary>
        /// Subtracts another pane deformation values.
        /// </summary>
        /// <param name="plane">Plane deformation.</param>
        public void Subtract(PlaneDeformation plane)
        {
            if (plane != null)
            {
                this.EpsX -= plane.EpsX;
                this.EpsY -= plane.EpsY;
                this.EpsZ -= plane.EpsZ;
            }
        }

        /// <summary>
        /// Unlike Subtract, this returns a new instance and leaves this instance unchanged. A null
        /// plane throws.
        /// </summary>
        public PlaneDeformation SubtractAssign(PlaneDeformation plane)
        {
            return new PlaneDeformation
            {
                EpsX = this.EpsX - plane.EpsX,
                EpsY = this.EpsY - plane.EpsY,
                EpsZ = this.EpsZ - plane.EpsZ
            };
        }
        
        /// <summary>
        /// Calculates neutral axis of the linear strain.
        /// </summary>
        /// <param name="point">Line center point.</param>
        /// <param name="direction">Line direction.</param>
        public void GetNeutralAxis(out IdaComPoint2D point, out IdaComVector2D direction)
        {
            point = new IdaComPoint2D(-this.EpsX * this.EpsY / (Gradient * Gradient), -this.EpsX * this.EpsZ / (Gradient * Gradient));
            direction = new IdaComVector2D(this.EpsZ, -this.EpsY);
        }


        /// <summary>
        /// Calculates distance between an axis line with the specified strain and this.NeutralStrainAxis.
        /// </summary>
        /// <param name="strain">The strain of the axis line.</param>
        /// <returns>The distance.</returns>
        public double GetStrainAxisNormal(double strain)
        {
            // Signed distance along the gradient: EpsX -0.001, Gradient 0.01 and strain 0 give
            // 0.1. A zero gradient divides by zero and yields ±Infinity or NaN.
            return ((strain - this.EpsX) / Gradient);
        }

        /// <summary>
        /// Calculates strain on a distance from neutrall axis.
        /// </summary>
        /// <param name="distance">Distance from neutral axis.</param>
        /// <returns>The strain.</returns>
        public double GetStrain(double distance)
        {
            // Inverse of GetStrainAxisNormal: distance 0.1 with the values above gives 0.
            return (distance * this.Gradient) + this.EpsX;
        }

        public static PlaneDeformation operator +(PlaneDeformation p1, PlaneDeformation p2)
        {
            return new PlaneDeformation(p1.EpsX + p2.EpsX, p1.EpsY + p2.EpsY, p1.EpsZ + p2.EpsZ);           
        }

        public static PlaneDeformation operator -(PlaneDeformation p1, PlaneDeformation p2)
        {
            return new PlaneDeformation(p1.EpsX - p2.EpsX, p1.EpsY - p2.EpsY, p1.EpsZ - p2.EpsZ);
        }

        public static PlaneDeformation operator *(PlaneDeformation p, double multiplier)
        {
            return new PlaneDeformation(p.EpsX * multiplier, p.EpsY * multiplier, p.EpsZ * multiplier);
        }

        /// <summary>
        /// The tolerance is absolute per component. The default 1e-10 suits strain magnitudes.
        /// </summary>
        public bool IsEqual(PlaneDeformation plane, double tolerance = 1e-10)
        {
            return plane.EpsX.IsEqual(this.EpsX, tolerance) && plane.EpsY.IsEqual(this.EpsY, tolerance) && plane.EpsZ.IsEqual(this.EpsZ, tolerance);
        }
        
        public override string ToString()
        {
            return string.Format("EpsX={0}, EpsY={1}, EpsZ={2}", this.EpsX, this.EpsY, this.EpsZ);
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
