/*
 * Extends IBarTypePos with one settable integer component id, IdComponent.
 */
using System.Xml.Serialization;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public interface IBarTypePosLayerOnCicleStirrup: IBarTypePos
    {
        int IdComponent { get; set; }
    }

}
