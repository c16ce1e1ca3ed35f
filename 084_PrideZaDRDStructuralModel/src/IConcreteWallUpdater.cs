/*
 * Contract that takes service input, a concrete wall and an existing data contract, and returns a
 * data contract.
 */
using GALVENO.Services.Common;
using GALVENO.StructModel.Structure;
using DRDModeler.Data;

namespace PrideZa.DRDStructuralModel
{
    public interface IConcreteWallUpdater
    {
        MainDataContract Update(IServiceInputParam serviceInputParam, IConcreteWall wall, MainDataContract contract);
    }
}
