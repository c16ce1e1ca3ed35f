namespace GALVENO.Services.Concrete.ServicePoint
{
    using GALVENO.Analysis;
    using GALVENO.StructModel.Loading;

    /// <summary>
    /// Represents interface of load case and internal forces pair.
    /// </summary>
    public interface ILoadCaseInternalForce
    {
        /// <summary>
        /// Gets the load case.
        /// </summary>
        ILoadCase LoadCase { get; }

        /// <summary>
        /// Gets the internal force.
        /// </summary>
        IInternalForce InternalForce { get; }
    }
}
