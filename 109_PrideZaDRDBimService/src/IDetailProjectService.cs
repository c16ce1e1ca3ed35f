/*
 * Contract for preparing, saving and removing the working copy of a wall's detail project.
 */
using GALVENO.StructModel.Structure;
using SyneLin;

namespace PrideZa.DRDBimService;

public interface IDetailProjectService
{
    string Initialize(IIdeaProject project, IConcreteWall wall);

    void Save(IIdeaProject project, IConcreteWall wall);

    void Delete(IIdeaProject project, IConcreteWall wall);
}
