using System;

namespace SyneLin.Connections.Data
{
    /// <summary>
    /// Type of bolt shear transfer
    /// </summary>
    public enum BoltShearType
    {
        /// <summary>
        /// bearing
        /// </summary>
        Bearing,
        /// <summary>
        /// interaction
        /// </summary>
        Interaction,
        /// <summary>
        /// friction
        /// </summary>
        Friction
    }
}
