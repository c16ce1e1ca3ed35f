/*
 * A connection model inside a substructure that also exposes the structural connection point it
 * belongs to.
 */
using SyneLin.Connections.Model;
using IDStructureConnectionPoint = GALVENO.StructModel.Structure.IConnectionPoint;

namespace SyneLin.Connections.Structure
{
    public interface IConnInSubstructModel : IConnectionModel
    {
        IDStructureConnectionPoint ConnectionPoint { get; }
    }
}
