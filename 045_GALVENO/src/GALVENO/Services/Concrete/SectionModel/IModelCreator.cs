/*
 * Builds a section model from a geometric section model and concrete diagram parameters, and
 * returns it through a ref argument.
 */
namespace GALVENO.Services.Concrete.SectionModel
{
    public interface IModelCreator
    {
        ISectCalcObjectFactory CompFactory { get; }

        void CreateModel(IReinforcedSectGeomModel geomSectmodel, IMatDiagramConcreteParam matDiagramConcreteParam, ref IReinforcedSectModel sectModel);
    }
}
