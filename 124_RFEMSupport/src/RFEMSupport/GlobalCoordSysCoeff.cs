namespace RFEMSupport
{
    using System;
    using GALVENO.Geometry3D;

    /// <summary>
    /// Class to manage global coordinate system for calculations.
    /// </summary>
    public class GlobalCoordSysCoeff
    {
        double coeffY;
        double coeffZ;
        bool downwardZ;
        bool downwardLocalZ;

        /// <summary>
        /// Starts with no sign flips and all axes upward.
        /// </summary>
        public GlobalCoordSysCoeff()
        {
            this.coeffY = 1;
            this.coeffZ = 1;
            downwardZ = false;
            downwardLocalZ = false;
        }
        /// <summary>
        /// Set the global z axis downwards. Sign of viewer must be swapped.
        /// </summary>
        public void SetDownwardZ() 
        {            
            // Flips the signs of Y and Z together, which keeps the axis system right-handed. Local
            // Z is marked downward as well.
            this.coeffY = -1;
            this.coeffZ = -1;
            this.downwardZ = true;
            this.downwardLocalZ = true;
        }

        /// <summary>
        /// The orientation of the local and global coordinate system is the same only if local y axis is together
        /// with global one when you compare to RSTAB system
        /// </summary>
        public void SetDownwardLocalZ() 
        {
            // Sets only the local flag and leaves the coefficients unchanged.
            this.downwardLocalZ = true;
        }

        public bool IsDownwardZ() 
        {
            return this.downwardZ;
        }

        public bool IsDownwardLocalZ() 
        {
            return this.downwardLocalZ;
        }

        public double UpdateValueZ(double value) 
        {
            return this.coeffZ * value;
        }

        public double UpdateValueY(double value) 
        {
            return this.coeffY * value;
        }

        public void UpdateValue(Point3D point)
        {
            UpdateValue((IPoint3D)point);
        }

        /// <summary>
        /// Update point position according to current settings.
        /// </summary>
        /// <param name="point">The point.</param>
        public void UpdateValue(IPoint3D point) 
        {
            var y = point.Y;
            var z = point.Z;

            // Changes the point in place; X is never altered. Calling it twice restores the
            // original values.
            point.Y = this.coeffY * y;
            point.Z = this.coeffZ * z;
        }

        /// <summary>
        /// Update rotation of the support according to current settings.
        /// </summary>
        /// <param name="rotation">The rotation.</param>
        public double UpdateValueRotation(double rotation)
        {
            if (downwardZ)
            {
                // Adds pi to match the flipped axes, with no wrapping, so 3 becomes about 6.14.
                rotation += Math.PI;
            }
            return rotation;
        }
    }
}
