using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;

namespace SyneLin.Connections
{
    /// <summary>
    /// Connection topology attributes.
    /// </summary>
    [Serializable]
    public class DesignMemberCriteria
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DesignMemberCriteria()
        {
            // Defaults accept any member type and any flags, so a new criterion restricts nothing
            // until these are set.
            this.RequiredType = ConnectedDesignMemType.AllTypes;
            this.Flags = ConnectedDesignMemFlags.AllTypes;
        }

        /// <summary>
        /// Gets or sets the required type.
        /// </summary>
        public ConnectedDesignMemType RequiredType { get; set; }

        /// <summary>
        /// Gets or sets the additional flags.
        /// </summary>
        public ConnectedDesignMemFlags Flags { get; set; }

        /// <summary>
        /// Gets or sets additional limitation among global radial direction
        /// </summary>
        public List<AngleLimit> GlobalPolarAngleLimits { get; set; }

        /// <summary>
        /// Gets or sets limitation to local azimuth angle
        /// </summary>
        public List<AngleLimit> LocalAzimuthAngleLimits { get; set; }

        /// <summary>
        /// Gets or sets limitation to local polar angle
        /// </summary>
        public List<AngleLimit> LocalPolarAngleLimits { get; set; }

        /// <summary>
        /// Checks if given vector is within any of the provided limits
        /// </summary>
        /// <param name="value">The value to be checked</param>
        /// <param name="limits">Limits secured by the connection.</param>
        public static bool InWithinLimits(double value, List<AngleLimit> limits)
        {
            // The limits act as alternatives: the value passes if any single range contains it.
            bool isInLimit = false;
            // A null list means no restriction, but an empty list matches nothing and rejects
            // every value.
            if (limits == null) // no condition to those limits, condition is OK
            {
                return true;
            }

            // The loop keeps going after a match, so every range is still checked, but the result
            // is the same as stopping at the first hit.
            foreach (var angleLimit in limits)
            {
                if (angleLimit.IsWithinLimits(value))
                {
                    isInLimit = true;
                }
            }

            return isInLimit;
        }
    }
}
