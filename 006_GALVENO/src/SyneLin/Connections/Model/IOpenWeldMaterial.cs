using GALVENO.StructModel.Libraries.Material;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Material of a weld: its name, yield strength Fy and ultimate strength Fu.
    /// </summary>
    public interface IOpenWeldMaterial
    {
        string Name { get; set; }

        double Fy { get; set; }

        double Fu { get; set; }

        /// <summary>
        /// The welding material of the library when the user picked one; else another material (or null),
        /// and the weld takes its strength from the welded parts.
        /// </summary>
        IMaterial WeldingMaterial { get; set; }
    }
}
