/*
 * Declares a factory contract that builds a reinforced section model of a chosen type from a
 * reinforced section and concrete diagram parameters.
 */
using GALVENO.Analysis;
using GALVENO.Services.Concrete.ReinforcedSection;

namespace GALVENO.Services.Concrete.SectionModel
{
    public interface IReinforcedSectModelFactory
    {
        /// <summary>
        /// Callers that omit simplifiedModel get false.
        /// </summary>
        IReinforcedSectModel GetModel(ReinfSectModelType modelType, IReinforcedSection reinfSection, IMatDiagramConcreteParam matDiagramConcreteParam, bool simplifiedModel = false);
    }
}
