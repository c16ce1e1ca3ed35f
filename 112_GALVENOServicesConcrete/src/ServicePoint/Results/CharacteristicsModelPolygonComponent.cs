/*
 * Model polygon result component with no members of its own; chars and id go unchanged to the
 * CharacteristicsComponentBase constructor.
 */
using System;
using GALVENO.Concrete.Results;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    public class CharacteristicsModelPolygonComponent : CharacteristicsComponentBase, ICharacteristicsModelPolygonComponent
    {
        public CharacteristicsModelPolygonComponent(ISectModelCalcChar chars, int id) : base (chars, id) { }              
    }
}
