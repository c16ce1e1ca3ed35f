/*
 * Reinforcement result component built on CharacteristicsBarComponent rather than the plain
 * component base, passing chars and Id unchanged.
 */
using System;
using GALVENO.Concrete.Results;
using GALVENO.Geometry2D;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    public class CharacteristicsReinforcementComponent : CharacteristicsBarComponent, ICharacteristicsReinforcementComponent
    {
        public CharacteristicsReinforcementComponent(ISectModelCalcChar chars, int Id) : base (chars, Id) { }            
    }
}
