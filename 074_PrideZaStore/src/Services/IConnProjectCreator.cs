/*
 * Creates or updates the connection for a connection point in a project storage; UpdateLoadAction
 * calls it with update set to true.
 */
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using SyneLin;
using PrideZa.Public;
using PrideZa.SMemberModel;

namespace PrideZa.Store.Services
{
    public interface IConnProjectCreator
    {
        void CreateIdeaConInConnectionPoint(IIdeaProject project, ContainerStorageImmutable storage, IConnectionPoint connectionPoint, bool update);
    }
}
