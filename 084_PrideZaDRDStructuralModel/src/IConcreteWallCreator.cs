/*
 * Contract for building a new DRD data contract from service input and a concrete wall.
 */
using GALVENO.Services.Common;
using GALVENO.StructModel.Structure;
using DRDModeler.Data;

namespace PrideZa.DRDStructuralModel
{
    public interface IConcreteWallCreator
    {
        MainDataContract Create(IServiceInputParam serviceInputParam, IConcreteWall wall);
    }
}
