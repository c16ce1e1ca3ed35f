#region Using

using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.SectionModel;

#endregion

namespace GALVENO.Concrete.Results
{
    /// <summary>
    /// Characteristics which doesn't depend on solution. They belong directly to component. Return calculation model characteristics.
    /// </summary>
    public interface ICharacteristicsComponentBase
    {
        /// <summary>
        /// Id of component
        /// </summary>
        int Id
        {
            // Get-only, so callers cannot renumber a component through this interface. The id
            // stays whatever the implementation fixed.
            get;
        }
    
        /// <summary>
        /// Calculation model characteristics
        /// </summary>
        ISectModelCalcChar Chars
        {
            // This is also get-only. It exposes the calculation model characteristics and has no
            // setter.
            get;
        }
    }
}
