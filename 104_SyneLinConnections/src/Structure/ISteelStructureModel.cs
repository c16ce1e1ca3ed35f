/*
 * Top-level aggregate of a steel structure: its substructure, loading model and geometrical model.
 */
using GALVENO.StructModel.Structure;

namespace SyneLin.Connections.Structure
{
    public interface ISteelStructureModel
    {
        ISubStructure Substructure { get; set; }

        ILoadingModel Loading { get; set; }

        IGeometricalModel Geometry { get; set; }

    }
}
