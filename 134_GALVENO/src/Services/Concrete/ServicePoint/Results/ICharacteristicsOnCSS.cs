namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    using GALVENO.Concrete.Results;
    using System.Collections.Generic;

    /// <summary>
    /// Represents resulst list of characteristics on component.
    /// </summary>
    public interface ICharacteristicsOnCSS
    {
        /// <summary>
        /// The result component check points.
        /// </summary>
        List<ICharacteristicsComponentBase> ComponentResults { get; }
    }
}
