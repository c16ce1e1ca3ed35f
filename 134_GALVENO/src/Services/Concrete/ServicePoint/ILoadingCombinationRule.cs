namespace GALVENO.Services.Concrete.ServicePoint
{
    using GALVENO.StructModel.Loading;

    /// <summary>
    /// Represents a combination rule of a load case.
    /// </summary>
    public interface ILoadingCombinationRule
    {
        /// <summary>
        /// Gets the load case.
        /// </summary>
        ILoadCase LoadCase { get; }

        /// <summary>
        /// Gets or sets the coefficient.
        /// </summary>
        double Coefficient { get; set; }

        /// <summary>
        /// Gets or sets the additional coefficient.
        /// </summary>
        double AdditionalCoefficient { get; set; }

        /// <summary>
        /// Gets the total coefficient.
        /// </summary>
        double TotalCoefficient { get; }
    }
}
