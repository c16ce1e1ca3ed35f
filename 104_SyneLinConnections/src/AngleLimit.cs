using CI.Math;
using System;

namespace SyneLin.Connections
{
    /// <summary>
    /// Range of angles
    /// </summary>
    [Serializable]
    public class AngleLimit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AngleLimit()
        {
        }

        /// <summary>
        /// Gets or sets the minimum angle value in degrees
        /// </summary>
        public double Min { get; set; }

        /// <summary>
        /// Gets or sets the maximum angle value in degrees
        /// </summary>
        public double Max { get; set; }

        /// <summary>
        /// Gets or sets the minimum differential angle to the design member angle.
        /// </summary>
        public int MinAngleFromMember { get; set; }

        /// <summary>
        /// Gets or sets the maximum differential angle to the design member angle
        /// </summary>
        public int MaxAngleFromMember { get; set; }

        /// <summary>
        /// Determines whether the value is in range
        /// </summary>
        public bool IsWithinLimits(double value)
        {
            // Both ends are inclusive, so Min = 30 and Max = 90 accept exactly 30 and 90, subject
            // to the tolerance of the CI.Math comparisons.
            return value.IsGreaterThanOrEqual(this.Min) && value.IsLowerThanOrEqual(this.Max);
        }
    }
}
