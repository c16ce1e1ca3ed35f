/*
 * Duct result component that adds nothing of its own and passes chars and id straight to
 * CharacteristicsComponentBase.
 */
using System;
using GALVENO.Concrete.Results;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    public class CharacteristicsDuctComponent : CharacteristicsComponentBase, ICharacteristicsDuctComponent
    {          
        public CharacteristicsDuctComponent(ISectModelCalcChar chars, int id) : base (chars, id) { }             
    }
}
