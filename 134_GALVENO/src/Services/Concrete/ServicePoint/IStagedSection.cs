namespace GALVENO.Services.Concrete.ServicePoint
{
    using System.Windows;

    /// <summary>
    /// Represents a staged section.
    /// </summary>
    public interface IStagedSection
    {
        /// <summary>
        /// Gets the reference point.
        /// </summary>
        Point ReferencePoint { get; }
    }
}
