namespace GALVENO.Services.Concrete.SectionModel
{
    using System.Diagnostics.CodeAnalysis;

    using GALVENO.Analysis;
    using GALVENO.StructModel;

    /// <summary>
    /// Represents interface of reinforcement component.
    /// </summary>
    public interface IReinforcementComponent : IBarComponent
    {
        /// <summary>
        /// Gets the type.
        /// </summary>
        ReinforcementAttribute Type { get; }
    }
}
