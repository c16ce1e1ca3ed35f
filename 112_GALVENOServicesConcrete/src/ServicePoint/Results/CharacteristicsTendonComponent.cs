/*
 * Tendon result component that, like the reinforcement component, derives from
 * CharacteristicsBarComponent and forwards chars and Id without adding members.
 */
using System;
using GALVENO.Concrete.Results;
using GALVENO.Geometry2D;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// TendonComponent
    /// </summary>
    [Serializable]
    public class CharacteristicsTendonComponent : CharacteristicsBarComponent, ICharacteristicsTendonComponent
    { 
        public CharacteristicsTendonComponent(ISectModelCalcChar chars, int Id) : base (chars, Id) { }         
    }
}
