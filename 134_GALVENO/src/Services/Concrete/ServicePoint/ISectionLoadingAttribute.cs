namespace GALVENO.Services.Concrete.ServicePoint
{
    using GALVENO.Analysis;
    using GALVENO.StructModel.Loading;
    using System.Collections.Generic;

    /// <summary>
    /// Represent an loading attribute for section objects.
    /// </summary>
    public interface ISectionLoadingAttribute
    {
        /// <summary>
        /// Gets the load case and internal forces pairs.
        /// </summary>
        IEnumerable<ILoadCaseInternalForce> LoadCaseInternalForces { get; }

        /// <summary>
        /// Gets the load case and internal forces pair.
        /// </summary>
        /// <param name="loadCase">The load case.</param>
        /// <returns>The load case and internal forces pair.</returns>
        ILoadCaseInternalForce LoadCaseInternalForce(ILoadCase loadCase);

        /// <summary>
        /// Adds the load case and internal forces pair.
        /// </summary>
        /// <param name="loadCase">The load case.</param>
        /// <param name="internalForce">The internal forces.</param>
        /// <returns>The load case and internal forces pair.</returns>
        ILoadCaseInternalForce AddLoadCaseInternalForce(ILoadCase loadCase, IInternalForce internalForce);

        /// <summary>
        /// Removes the load case and internal forces pair.
        /// </summary>
        /// <param name="loadCase">The load case.</param>
        /// <returns>The load case and internal forces pair.</returns>
        ILoadCaseInternalForce RemoveLoadCaseInternalForce(ILoadCase loadCase);
    }
}
