using System;
using GALVENO.Concrete.Definitions.Section.DuctsAndTendons.VBeta;
using GALVENO.Concrete.Results;
using GALVENO.Concrete.Results.ResultBars.VBeta;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.ResultBars;
using GALVENO.Results.Checks;
using GALVENO.Results.ResultBars;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Serializable so duct characteristics can travel with the rest of the serviceability results.
    /// </summary>
    [Serializable]
    public class CharacteristicsDuctComponent : CharacteristicsComponentBase, ICharacteristicsDuctComponent
    {          
        /// <summary>
        /// All state comes from the base class, built from the calculated section characteristics
        /// and the component id.
        /// </summary>
        public CharacteristicsDuctComponent(ISectModelCalcChar chars, int id) : base (chars, id) { }             
    }
}
