namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Specifies the bucling direction.
    /// </summary>
    public enum BucklingDirection
    {
        /// <summary>
        /// Respect to Y
        /// </summary>
        RespectToY = 1,

        /// <summary>
        /// Respect to Z
        /// </summary>
        RespectToZ = 2,

        /// <summary>
        /// Respect to both
        /// </summary>
        RespectToBoth = 3
    }

    /// <summary>
    /// The determination of the structure based on the number of supports.
    /// </summary>
    public enum DeterminationStructure
    {
        /// <summary>
        /// Statically determinate
        /// </summary>
        StaticallyDeterminated,

        /// <summary>
        /// Statically indeterminate
        /// </summary>
        StaticallyIndeterminated
    }
}
