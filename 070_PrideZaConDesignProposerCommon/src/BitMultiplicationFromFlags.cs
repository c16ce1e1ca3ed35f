using System;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Set of helper methods for <see cref="ManufacturingTypes"/> and <see cref="LoadTransferType"/>
    /// </summary>
    public static class BitMultiplicationFromFlags
    {
        /// <summary>
        /// Determines wheter the type contains bolt
        /// </summary>
        /// <param name="ltt">The <see cref="ManufacturingTypes"/></param>
        /// <returns></returns>
        public static bool HasBolt(ManufacturingTypes ltt)
        {
            // Tests any overlap with the Bolted mask, so a combined value such as Bolted plus
            // Welded also reports true; a zero value reports false.
            return (ltt & ManufacturingTypes.Bolted) != 0;
        }

        /// <summary>
        /// Determines wheter the type contains be weld
        /// </summary>
        /// <param name="ltt">The <see cref="ManufacturingTypes"/></param>
        /// <returns></returns>
        public static bool HasWeld(ManufacturingTypes ltt)
        {
            // Same overlap test against Welded; HasBolt and HasWeld can both be true for one
            // value.
            return (ltt & ManufacturingTypes.Welded) != 0;
        }

        /// <summary>
        /// Determines wheter the type contains cleat
        /// </summary>
        /// <param name="ltt">The <see cref="ManufacturingTypes"/></param>
        /// <returns></returns>
        public static bool HasCleat(ManufacturingTypes ltt)
        {
            // Same overlap test against the Cleat mask.
            return (ltt & ManufacturingTypes.Cleat) != 0;
        }
        /// <summary>
        /// Determines wheter the type contains anchor
        /// </summary>
        /// <param name="ltt">The <see cref="ManufacturingTypes"/></param>
        /// <returns></returns>
        public static bool HasAnchor(ManufacturingTypes ltt)
        {
            // Same overlap test against the Anchoring mask.
            return (ltt & ManufacturingTypes.Anchoring) != 0;
        }
        /// <summary>
        /// Determines wheter the type contains modification
        /// </summary>
        /// <param name="ltt">The <see cref="ManufacturingTypes"/></param>
        /// <returns></returns>
        public static bool HasModification(ManufacturingTypes ltt)
        {
            // Same overlap test against the Modification mask.
            return (ltt & ManufacturingTypes.Modification) != 0;
        }

        /// <summary>
        /// Determines wheter the Load Transfer Type contains given flag
        /// </summary>
        /// <param name="ltt">The <see cref="LoadTransferType"/></param>
        /// <param name="tt">The desired <see cref="LoadTransferType"/> to check</param>
        public static bool HasTransferType(LoadTransferType ltt, LoadTransferType tt)
        {
            // True when any bit of tt is set in ltt, not only when all are, so passing a combined
            // tt asks "any of these". A zero tt always gives false.
            return (ltt & tt) != 0;
        }

        /// <summary>
        /// Determines wheter the transfers moment
        /// </summary>
        /// <param name="ltt">The <see cref="LoadTransferType"/></param>
        /// <returns></returns>
        public static bool HasMoment(LoadTransferType ltt)
        {
            // Moment, shear and truss checks all go through this overlap test, so one value can
            // report several kinds at once.
            return HasTransferType(ltt, LoadTransferType.Moment);
        }

        /// <summary>
        /// Determines wheter the transfers shear
        /// </summary>
        /// <param name="ltt">The <see cref="LoadTransferType"/></param>
        /// <returns></returns>
        public static bool HasShear(LoadTransferType ltt)
        {
            return HasTransferType(ltt, LoadTransferType.Shear);
        }
        /// <summary>
        /// Determines wheter the transfers truss
        /// </summary>
        /// <param name="ltt">The <see cref="LoadTransferType"/></param>
        /// <returns></returns>
        public static bool HasTruss(LoadTransferType ltt)
        {
            return HasTransferType(ltt, LoadTransferType.Truss);
        }
    }
}
