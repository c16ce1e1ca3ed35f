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
        Friction,
        /// <summary>
        /// interaction of preloaded bolts (preloaded bolts that also bear)
        /// </summary>
        InteractionPreloadedBolt,
        /// <summary>
        /// stripping (the SNIP check of the bolt pulled through)
        /// </summary>
        Stripping,
        /// <summary>
        /// other names of the kinds above
        /// </summary>
        InBearing = Bearing,
        Preloaded = Friction
    }
}
